using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Service;
using Xunit;

namespace Tests
{
    /// <summary>
    /// MyServiceClient against the drug database stand-in that test.sh starts, with the data of
    /// stubs/DrugDb/drugdb.xml.
    /// </summary>
    public class DrugDbTests
    {
        const String key = "exampleKey";

        MyServiceClient client = new MyServiceClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:33222/"));

        [Fact]
        public void ServerInfo()
        {
            Assert.Equal("1.4.2", client.getVersion(key));
            Assert.Equal("Ready", client.getStatus(key).StatusName);
        }

        [Fact]
        public void CataloguesAreWhole()
        {
            Assert.Equal(new[] { "Paracetamol", "Ibuprofen", "Metformin", "Caffeine" }, client.getSubstAll(key).Select(s => s.SubstName));
            Assert.Equal(new[] { "Lump sum", "30%" }, client.getDiseasePayments(key).Select(p => p.PaymentName));
            Assert.Equal(new[] { "Hypertension", "Diabetes type 2" }, client.getDiseases(key).Select(d => d.DiseaseName));
            Assert.Equal(new[] { "OTC", "Rp" }, client.getPrescriptions(key).Select(p => p.PrescriptionType));
        }

        [Fact]
        public void PicturesByPackageIds()
        {
            Assert.Equal(new[] { "pictures/101.jpg", "pictures/301.jpg" },
                client.getDrugPicturesByPackageIds(key, new List<int> { 301, 999, 101 }).Select(p => p.PicturePath));
            Assert.Empty(client.getDrugPicturesByPackageIds(key, new List<int> { 999 }));
        }

        [Fact]
        public void CompaniesByNameWithTheirDrugForms()
        {
            // Matching ignores case, so NORD finds Farmacja Nord; Assert.Single also returns that
            // one company for the next step.
            Company company = Assert.Single(client.getCompanyListByName(key, "NORD"));
            Assert.Equal("Farmacja Nord", company.CompanyName);
            Assert.Empty(client.getCompanyListByName(key, "Nowhere"));

            List<DrugForm> forms = client.getDrugFormsByCompanyIds(key, new List<int> { company.CompanyId });
            Assert.Equal(new[] { 201, 202 }, forms.Select(f => f.PackageId));
            Assert.Equal("5.70", forms[1].PaymentDiseases.Single().PricePatient);
        }

        [Fact]
        public void DrugFormsByDateAreSentAsPlainDrugs()
        {
            List<Drug> drugs = client.getDrugFormsByDate(key);

            // These are all forms of all makers, flattened; the next check shows they arrive as
            // Drug, not DrugForm, and drugs[3] is DrugId 22.
            Assert.Equal(new[] { 11, 12, 21, 22, 31 }, drugs.Select(d => d.DrugId));
            Assert.All(drugs, d => Assert.Equal(typeof(Drug), d.GetType()));
            Assert.Equal("850 mg", drugs[3].DrugDosage);
        }
    }
}

// Stand-in for the remote drug database, for running and testing here: serves IWcfService over
// BasicHttpBinding with the hand-written data of drugdb.xml. Any key is taken.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml.Serialization;
using Service;

namespace DrugDb
{
    /// <summary>
    /// The data file: each company with its drug forms (one package each), the records of the
    /// packages by PackageId, and the catalogues.
    /// </summary>
    public class DrugDbData
    {
        public String Version;
        public Status Status;
        public List<Maker> Makers;
        public List<PackageSubst> PackageSubsts;
        public List<DrugDescr> DrugDescrs;
        public List<DrugPicture> DrugPictures;
        public List<Subst> Substs;
        public List<Payment> Payments;
        public List<Disease> Diseases;
        public List<Prescription> Prescriptions;
    }

    public class Maker
    {
        public Company Company;
        public List<DrugForm> DrugForms;
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DrugDbService : IWcfService
    {
        DrugDbData data;

        public DrugDbService(DrugDbData data)
        {
            this.data = data;
        }

        static bool contains(String name, String txt)
        {
            return name.IndexOf(txt, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public string getVersion(string key) { return data.Version; }

        public Status getStatus(string key) { return data.Status; }

        public List<Subst> getSubstAll(string key) { return data.Substs; }

        public List<Payment> getDiseasePayments(string key) { return data.Payments; }

        public List<Disease> getDiseases(string key) { return data.Diseases; }

        public List<Prescription> getPrescriptions(string key) { return data.Prescriptions; }

        public List<DrugPicture> getDrugPicturesByPackageIds(string key, List<int> ids)
        {
            return data.DrugPictures.Where(p => ids.Contains(p.PackageId)).ToList();
        }

        public List<PackageSubst> getSubstByPackageIds(string key, List<int> ids)
        {
            return data.PackageSubsts.Where(s => ids.Contains(s.PackageId)).ToList();
        }

        public List<DrugDescr> getDrugDescrsByPackageIds(string key, List<int> ids)
        {
            return data.DrugDescrs.Where(d => ids.Contains(d.PackageId)).ToList();
        }

        public List<Company> getCompanyListByName(string key, string txt)
        {
            return data.Makers.Where(m => contains(m.Company.CompanyName, txt)).Select(m => m.Company).ToList();
        }

        public List<DrugForm> getDrugFormsByCompanyIds(string key, List<int> ids)
        {
            return data.Makers.Where(m => ids.Contains(m.Company.CompanyId)).SelectMany(m => m.DrugForms).ToList();
        }

        /// <summary>
        /// Sent as plain Drug records: a DrugForm is no known type of this operation.
        /// </summary>
        public List<Drug> getDrugFormsByDate(string key)
        {
            return data.Makers.SelectMany(m => m.DrugForms).Select(f => new Drug
            {
                DrugId = f.DrugId,
                DrugFullName = f.DrugFullName,
                DrugShortName = f.DrugShortName,
                DrugDosage = f.DrugDosage,
                DrugForm = f.DrugForm,
                DrugPackage = f.DrugPackage
            }).ToList();
        }

        /// <summary>
        /// DrugId carries the package id, the id that the package look-ups take.
        /// </summary>
        public List<DrugListElem> getDrugListByName(string key, string txt)
        {
            return data.Makers.SelectMany(m => m.DrugForms.Where(f => contains(f.DrugFullName, txt)).Select(f => new DrugListElem
            {
                DrugId = f.PackageId,
                DrugName = f.DrugFullName,
                DrugCompanyName = m.Company.CompanyName
            })).ToList();
        }
    }

    class Program
    {
        /// <summary>
        /// Serves at the address given on the command line, by default http://127.0.0.1:33222/,
        /// until the process is stopped.
        /// </summary>
        static void Main(string[] args)
        {
            String address = args.Length > 0 ? args[0] : "http://127.0.0.1:33222/";
            DrugDbData data;
            using (Stream file = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "drugdb.xml")))
            {
                data = (DrugDbData)new XmlSerializer(typeof(DrugDbData)).Deserialize(file);
            }

            ServiceHost host = new ServiceHost(new DrugDbService(data), new Uri(address));
            host.AddServiceEndpoint(typeof(IWcfService), new BasicHttpBinding(), "");
            host.Open();
            Console.WriteLine("Drug database stand-in at " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

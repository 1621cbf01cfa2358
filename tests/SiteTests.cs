using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using MvcApp.Controllers;
using Service;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The site's routes over HTTP, against the site that test.sh starts with the drug database
    /// stand-in behind it.
    /// </summary>
    public class SiteTests
    {
        static String Get(String path)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString("http://127.0.0.1:8080/" + path);
            }
        }

        static List<String> Values(String xml, String name)
        {
            return XDocument.Parse(xml).Descendants(name).Select(e => e.Value).ToList();
        }

        [Fact]
        public void SearchListsTheDrugsWhoseNameHoldsThePatternIgnoringCase()
        {
            String xml = Get("Search/IBUPROFEN");

            Assert.Equal(new[] { "102", "201" }, Values(xml, "DrugId"));
            Assert.Equal(new[] { "Ibuprofen Medica 200 mg tablets", "Ibuprofen Forte 400 mg capsules" }, Values(xml, "DrugName"));
            Assert.Equal(new[] { "Medica Polska", "Farmacja Nord" }, Values(xml, "DrugCompanyName"));
        }

        [Fact]
        public void DrugDescrGivesTheDescriptionOfThePackage()
        {
            // The markup comes as escaped element text, so Value keeps the tags.
            Assert.Equal(new[] { "<p>Strong pain and <b>inflammation</b>.</p>" }, Values(Get("DrugDescr/201"), "DrugHtml"));
            // Without an id the route default asks package 0, which has none.
            Assert.Empty(XDocument.Parse(Get("DrugDescr")).Root.Elements());
        }

        [Fact]
        public void DrugSubstGivesTheSubstancesOfThePackage()
        {
            Assert.Equal(new[] { "Paracetamol", "Caffeine" }, Values(Get("DrugSubst/301"), "SubstName"));
        }

        [Fact]
        public void EveryOtherPathAndTheDefaultPageServeTheSinglePage()
        {
            // An unknown path gets the same page as the default one.
            Assert.Contains("<h1>Drug search</h1>", Get("some/path"));
            Assert.Contains("<h1>Drug search</h1>", Get("Default.aspx"));
        }

        [Fact]
        public void SerializeObjectWritesTheRuntimeType()
        {
            // The variable is typed as Drug but holds a DrugForm, so the root name and PackageId
            // show that the runtime type is written.
            Drug drug = new DrugForm { DrugFullName = "Metformin Nord 850 mg tablets", PackageId = 202 };

            String xml = Utils.SerializeObject(drug);

            Assert.Equal("DrugForm", XDocument.Parse(xml).Root.Name.LocalName);
            Assert.Equal(new[] { "202" }, Values(xml, "PackageId"));
        }
    }
}

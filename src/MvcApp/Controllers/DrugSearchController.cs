/*
 * Serves three XML endpoints that look up drug data on a remote WCF service. Each action gets a
 * new MyServiceClient from getClient, which pairs the binding from getBinding with a configured
 * address. The action then makes one service call with a fixed key and turns the returned list
 * into an XML string through the SerializeObject extension, sent back as text/xml. No state is
 * kept between requests, and the client is closed when its using block ends, after the content
 * string has been built.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using System.IO;
using System.Xml.Serialization;
using Service;

namespace MvcApp.Controllers
{
    public static class Utils
    {
        /// <summary>
        /// Uses the runtime type rather than T, so a subclass instance is written with its own
        /// members, and a null argument (such as a null service reply) throws
        /// NullReferenceException at GetType. For a List&lt;DrugListElem&gt; the root element is
        /// ArrayOfDrugListElem with one child per item, built from public properties and fields.
        /// The DataContract attributes play no part here.
        /// </summary>
        public static String SerializeObject<T>(this T toSerialize)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
            using (StringWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
                return textWriter.ToString();
            }
        }
    }

    public class DrugSearchController : Controller
    {
        /// <summary>
        /// Timeouts are effectively unbounded, so a hung service keeps the request waiting instead
        /// of failing. SendTimeout is the largest that Mono's client takes (about 24.8 days), since
        /// it refuses every call with TimeSpan.MaxValue.
        /// </summary>
        private BasicHttpBinding getBinding()
        {
            BasicHttpBinding serBinding = new BasicHttpBinding();
            serBinding.OpenTimeout = TimeSpan.MaxValue;
            serBinding.CloseTimeout = TimeSpan.MaxValue;
            serBinding.SendTimeout = TimeSpan.FromMilliseconds(Int32.MaxValue);
            serBinding.ReceiveTimeout = TimeSpan.MaxValue;
            // Reader quotas at Int32.MaxValue lift the per-string and per-array limits, so only
            // the 6553500-byte caps below bound a reply.
            serBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            serBinding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            serBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            // 6553500 bytes is about 6.25 MiB. With the default buffered transfer mode WCF
            // requires MaxBufferSize to equal MaxReceivedMessageSize, so change both together.
            serBinding.MaxBufferSize = 6553500;
            serBinding.MaxReceivedMessageSize = 6553500;

            return serBinding;
        }

        /// <summary>
        /// A new client is created per call, and the caller disposes it. The address is
        /// the DrugDbAddress setting of Web.config, or the test server's when it is absent.
        /// </summary>
        private MyServiceClient getClient()
        {
            BasicHttpBinding serBinding = getBinding();

            EndpointAddress serEndpoint = new EndpointAddress(ConfigurationManager.AppSettings["DrugDbAddress"] ?? "http://test.m.drugdb.example:33222");
            return new MyServiceClient(serBinding, serEndpoint);
        }

        public ContentResult Search(string pattern)
        {
            using (MyServiceClient client = getClient())
            {
                // The same literal key is the first argument of every service call in this
                // controller.
                String key = "exampleKey";

                List<DrugListElem> drugs = client.getDrugListByName(key, pattern);

                return Content(Utils.SerializeObject<List<DrugListElem>>(drugs), "text/xml");
            }
        }


        public ContentResult DrugDescr(int id)
        {
            using (MyServiceClient client = getClient())
            {
                String key = "exampleKey";

                // The service takes a list of package ids, so one id becomes a one-element list.
                // An empty reply serializes as an empty ArrayOfDrugDescr element.
                List<int> ids = new List<int>();
                ids.Add(id);
                List<DrugDescr> drugs = client.getDrugDescrsByPackageIds(key, ids);

                return Content(Utils.SerializeObject<List<DrugDescr>>(drugs), "text/xml");
            }
        }

        public ContentResult DrugSubst(int id)
        {
            using (MyServiceClient client = getClient())
            {
                String key = "exampleKey";

                List<int> ids = new List<int>();
                ids.Add(id);
                List<PackageSubst> substs = client.getSubstByPackageIds(key, ids);

                return Content(Utils.SerializeObject<List<PackageSubst>>(substs), "text/xml");
            }
        }

   }
}

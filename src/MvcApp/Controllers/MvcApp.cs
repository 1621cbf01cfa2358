namespace MvcApp.Controllers
{
    using System.Web.Mvc;

    /// <summary>
    /// Serves the single HTML page for every URL that no more specific route claims.
    /// </summary>
    public class HomeController : Controller
    {
        /// <summary>
        /// The src catch-all value is bound from the Default route but ignored; every path gets the
        /// same page, the index.html of the site root.
        /// </summary>
        public ActionResult Index(string src)
        {
            return this.File(Server.MapPath("~/index.html"), "text/html");
        }
    }
}

namespace MvcApp
{
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;

    /// <summary>
    /// Classic WebForms entry page that hands the request over to MVC, so a request for the default
    /// document is routed like any other URL.
    /// </summary>
    public class _Default : System.Web.UI.Page
    {
        public void Page_Load(object sender, EventArgs e)
        {
            // Rewriting to the application root makes MVC routing see the root path instead of the
            // page file name.
            HttpContext.Current.RewritePath(Request.ApplicationPath, false);
            IHttpHandler httpHandler = new MvcHttpHandler();
            httpHandler.ProcessRequest(HttpContext.Current);
        }
    }

    public class MvcApplication : HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps .axd handler requests out of MVC so the catch-all route below does not swallow
            // them.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Routes are matched in the order added, so the specific routes must come before the
            // catch-all.
            routes.MapRoute(
               "Search",                                              // Route name
               "Search/{pattern}",                           // URL with parameters
               new { controller = "DrugSearch", action = "Search", id = "" },
                new string[] { "MvcApp.Controllers" }
            );

            routes.MapRoute(
               "DrugDescr",                                              // Route name
               "DrugDescr/{id}",                           // URL with parameters
               new { controller = "DrugSearch", action = "DrugDescr", id = 0 },
                new string[] { "MvcApp.Controllers" }
            );

            routes.MapRoute(
               "DrugSubst",                                              // Route name
               "DrugSubst/{id}",                           // URL with parameters
               new { controller = "DrugSearch", action = "DrugSubst", id = 0 },
                new string[] { "MvcApp.Controllers" }
            );

            // Matches any path at all; anything registered after this route is never reached.
            routes.MapRoute(
               "Default",                                              // Route name
               "{*src}",                           // URL with parameters
               new { controller = "Home", action = "Index" }, // Parameter defaults
                new string[] { "MvcApp.Controllers" }
            );


        }

        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
        }
    }
}

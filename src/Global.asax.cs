/*
 * Sets up the MVC application at startup. Application_Start registers areas first, then adds
 * HandleErrorAttribute as a filter that runs for every action, then maps the routes.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace TestWeb
{
    // Note: For instructions on enabling IIS6 or IIS7 classic mode, 
    // visit http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handlers skip MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // A request for "/" goes to HomeController.Index. A request for
            // "/Home/CompanyDelete/{guid}" fills the action's id from the last segment.
            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );

        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }
    }
}

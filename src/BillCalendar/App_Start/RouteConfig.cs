/*
 * Maps the extensionless URL Login onto the Login.aspx page as a named route.
 */
using System.Web.Routing;

namespace BillCalendar
{
    public static class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.MapPageRoute("Login", "Login", "~/Login.aspx");
        }
    }
}

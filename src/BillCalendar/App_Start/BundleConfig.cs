/*
 * Registers one CSS style bundle, ~/Content/css, holding only the site stylesheet.
 */
using System.Web.Optimization;

namespace BillCalendar
{
    public static class BundleConfig
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
            bundles.Add(new StyleBundle("~/Content/css").Include("~/Content/Site.css"));
        }
    }
}

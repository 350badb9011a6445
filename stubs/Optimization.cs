// Stand-in for Microsoft's System.Web.Optimization (no registry serves it): style bundles,
// rendered one link tag a file as with optimizations off.
using System.Collections.Generic;
using System.Linq;

namespace System.Web.Optimization
{
    public static class BundleTable
    {
        public static readonly BundleCollection Bundles = new BundleCollection();
    }

    public class BundleCollection : List<StyleBundle> { }

    public class StyleBundle
    {
        public string Path;
        public List<string> Files = new List<string>();
        public StyleBundle(string virtualPath) { Path = virtualPath; }
        public StyleBundle Include(params string[] files) { Files.AddRange(files); return this; }
    }

    public static class Styles
    {
        public static IHtmlString Render(params string[] paths)
        {
            return new HtmlString(string.Concat(BundleTable.Bundles.Where(b => paths.Contains(b.Path)).SelectMany(b => b.Files)
                .Select(f => "<link href=\"" + VirtualPathUtility.ToAbsolute(f) + "\" rel=\"stylesheet\"/>\n")));
        }
    }
}

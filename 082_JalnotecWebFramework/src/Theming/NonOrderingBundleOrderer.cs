/*
 * Bundle orderer that returns the files unchanged, so bundle output keeps the order in which the
 * files arrive.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Optimization;

namespace Jalnotec.WebFramework.Theming
{
    public class NonOrderingBundleOrderer : IBundleOrderer
    {
        public IEnumerable<BundleFile> OrderFiles(BundleContext context, IEnumerable<BundleFile> files)
        {
            return files;
        }
    }
}

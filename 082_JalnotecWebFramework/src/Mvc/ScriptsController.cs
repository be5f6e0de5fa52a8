/*
 * Builds a JavaScript response that loads the minified global script bundle from an absolute URL
 * and then starts the client app. The bundle tag from `Scripts.Render` is parsed as XML for its
 * `src`, which is prefixed with the request's scheme and authority.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Xml;
using Jalnotec.Common.Extensions;

namespace Jalnotec.WebFramework.Mvc
{
    public class ScriptsController : Controller
    {
        public ActionResult ApiLoader()
        {
            // Sets a process-wide static, so it affects every later render. It makes `Render` emit
            // one bundled script tag, so `ChildNodes[0]` is that single tag.
            BundleTable.EnableOptimizations = true;
            var xml = Scripts.Render(new[] { "~/bundles/js/global.min.js" }).ToString();
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            // `GetLeftPart(UriPartial.Authority)` keeps only scheme, host and any port. The
            // relative bundle path is appended to that to form the URL passed to `getScript`.
            xml = Request.ActualUrl().GetLeftPart(UriPartial.Authority) + xmlDoc.ChildNodes[0].Attributes["src"].Value;
            return this.JavaScript(
                "\r\n" +
                "$('body').attr('data-webApiRoot', '" + Request.ActualUrl().GetLeftPart(UriPartial.Authority) + "');\r\n" +
                "    $.getScript('" + xml + "', function() {\r\n" +
                "        jalnotec.responsive.setup();\r\n" +
                "        angular.bootstrap(document, ['jalnotec']);\r\n" +
                "    });");
        }
    }
}

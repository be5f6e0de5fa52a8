namespace ASP
{
    #line 1 "../../../../Views/Content/VariantRoot.cshtml"
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Content/VariantRoot.cshtml")]
    public class _Views_Content_VariantRoot_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Views_Content_VariantRoot_cshtml()
        {
        }
        public override void Execute()
        {

            
            #line 3 "../../../../Views/Content/VariantRoot.cshtml"
  
    Layout = "~/SystemResources/Views/Shared/_PageLayout.cshtml";

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<style>\r\n    body {\r\n        background-color: white;\r\n    }\r\n    .message" +
" {\r\n        margin-top: 300px;\r\n        text-align: center;\r\n        color: #999999;\r\n     " +
"   font-weight: bold;\r\n        font-size: 22px;\r\n    }\r\n</style>\r\n\r\n\r\n<div");

WriteLiteral(" class=\"message\"");

WriteLiteral(">This page has multiple variants.</div>");

        }
    }
}
#pragma warning restore 1591

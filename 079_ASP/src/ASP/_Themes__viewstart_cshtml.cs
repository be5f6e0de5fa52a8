namespace ASP
{
    #line 1 "../../../../Themes/Responsive/Views/_viewstart.cshtml"
    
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/_viewstart.cshtml")]
    public class _Themes__viewstart_cshtml : System.Web.Mvc.ViewStartPage
    {
        public _Themes__viewstart_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("\r\n");


            
            #line 4 "../../../../Themes/Responsive/Views/_viewstart.cshtml"
  
    Layout = "~/SystemResources/Views/Shared/_MainLayout.cshtml";

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591

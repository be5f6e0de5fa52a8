#pragma warning disable 1591

namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.Models;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.WebPages;
    using Jalnotec.Data.Entities;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ImagePickerControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_ImagePickerControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ImagePickerControl>>
    {
        public override void Execute()
        {
WriteLiteral("{{::");

            
            #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\ImagePickerControl_Display.cshtml"
      Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral("}}");

        }
    }
}
#pragma warning restore 1591

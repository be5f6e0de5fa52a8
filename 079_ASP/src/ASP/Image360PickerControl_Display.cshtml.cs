#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin;
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Plugins.Attributes;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.SearchIndexes;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Customers.Websites;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Search;
    using Jalnotec.WebFramework.Helpers;
    
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl_Display.cshtml"
    
    #line default
    #line hidden
    using System.Web.WebPages;
    
    #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl_Display.cshtml"
    using System.Web.WebPages.Html;
    
    #line default
    #line hidden
    using Jalnotec.Admin;
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin.Models;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Customers.Websites;
    using Jalnotec.Plugins.Search;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Optimization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/Image360PickerControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_Image360PickerControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.Image360PickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_Image360PickerControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("{{::");

            
            #line 5 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl_Display.cshtml"
    Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral("}}");

        }
    }
}
#pragma warning restore 1591

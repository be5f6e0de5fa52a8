namespace ASP
{
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Admin;
    using Jalnotec.Admin.Controllers;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.Helpers;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Navigation;
    using Jalnotec.Core.Plugins.Password;
    using Jalnotec.Core.WebUtility;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities;
    using Jalnotec.Admin.ControlTypes;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_PromotionResultsControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Data_ControlTypes_PromotionResultsControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
        }
    }
}

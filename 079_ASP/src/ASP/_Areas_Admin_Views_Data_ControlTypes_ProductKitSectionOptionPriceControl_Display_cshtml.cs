namespace ASP
{
    using System;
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
    using Jalnotec.Admin.DataTypeValidators;
    
    #line 1 "~/Areas/Admin/Views/Data/ControlTypes/ProductKitSectionOptionPriceControl_Display.cshtml"
    using Jalnotec.Admin.ControlTypes;
    
    #line default
    #line hidden
    #line 2 "~/Areas/Admin/Views/Data/ControlTypes/ProductKitSectionOptionPriceControl_Display.cshtml"
    using Jalnotec.Admin.DataTypeValidators;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ProductKitSectionOptionPriceControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_ProductKitSectionOptionPriceControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ProductKitSectionOptionPriceControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_ProductKitSectionOptionPriceControl_Display_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 4 "~/Areas/Admin/Views/Data/ControlTypes/ProductKitSectionOptionPriceControl_Display.cshtml"
  
                DecimalValidator validator = Model.DataTypeValidator as DecimalValidator;
                if (validator == null)
                {
                    throw new ArgumentException("ProductKitSectionOptionPriceControl used for a non-decimal property.");
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<span");

WriteLiteral(" ng-if=\"entity.useProductPrice\"");

WriteLiteral(">\r\n    Product price\r\n</span>\r\n<span");

WriteLiteral(" ng-if=\"!entity.useProductPrice\"");

WriteLiteral(">\r\n    {{::");

            
            #line 19 "~/Areas/Admin/Views/Data/ControlTypes/ProductKitSectionOptionPriceControl_Display.cshtml"
     Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" | number ");

            
            #line 19 "~/Areas/Admin/Views/Data/ControlTypes/ProductKitSectionOptionPriceControl_Display.cshtml"
                           Write(validator.DecimalPlaces >= 0 ? string.Format(": {0}", validator.DecimalPlaces) : "");

            
            #line default
            #line hidden
WriteLiteral("}}\r\n</span>");

        }
    }
}

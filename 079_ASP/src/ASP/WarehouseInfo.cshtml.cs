namespace ASP
{
    using System.Web;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;

    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Plugins.HtmlHelpers;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.Services;

    using Jalnotec.WebFramework.N.HtmlHelpers;
    
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Widgets;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Globalization;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Interfaces.Plugins.Content;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Plugins.ProductRequest.DataMerge;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Translation.Services.Results;
    using Jalnotec.Core.Translation.Services.Parameters;
    using Jalnotec.Pricing.Services.Results;
    using Jalnotec.Pricing.Services.Parameters;
    using Jalnotec.Core.Plugins.Pricing.DataMerge;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Security;
    using Jalnotec.Common;
    using Jalnotec.Web.UI.Plugins.HtmlHelpers;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Account/WarehouseInfo.cshtml")]
    public class _Themes_Responsive_Views_Directives_Account_WarehouseInfo_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
public _Themes_Responsive_Views_Directives_Account_WarehouseInfo_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("<div");

WriteLiteral(" class=\"warehouse-info\"");

WriteLiteral(">\r\n    <h4");

WriteLiteral(" data-test-selector=\"tst_warehouseInfo_name\"");

WriteLiteral(" ng-bind=\"warehouse.description || warehouse.name\"");

WriteLiteral("></h4>\r\n    <p");

WriteLiteral(" data-test-selector=\"tst_warehouseInfo_address1\"");

WriteLiteral(" ng-bind=\"warehouse.address1\"");

WriteLiteral("></p>\r\n    <p");

WriteLiteral(" ng-bind=\"warehouse.address2\"");

WriteLiteral("></p>\r\n    <p");

WriteLiteral(" ng-bind=\"warehouse.city + (warehouse.city ? \', \' : \'\') + warehouse.state + \' \' +" +
" warehouse.postalCode\"");

WriteLiteral("></p>\r\n    <p");

WriteLiteral(" ng-bind=\"warehouse.phone\"");

WriteLiteral("></p>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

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
    using Jalnotec.Web.UI.Plugins.HtmlHelpers;
    using Jalnotec.Core.Translation.Services.Results;
    using Jalnotec.Core.Translation.Services.Parameters;
    using Jalnotec.Core.Services;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Cart/AddressErrorPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Cart_AddressErrorPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
public _Themes_Responsive_Views_Directives_Cart_AddressErrorPopup_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("<div");

WriteLiteral(" class=\"reveal-modal address-error-popup\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-init=\"vm.checkoutAddressUrl = \'[% urlForPage \'CheckoutAddressPage\' %]\'" +"; vm.myAccountAddressUrl = \'[% urlForPage \'MyAccountAddressPage\' %]\'\"");

WriteLiteral(">\r\n        <p");

WriteLiteral(" class=\"messaging\"");

WriteLiteral(" ng-init=\"vm.reviewAndPayPageUrl = \'[% urlForPage \'ReviewAndPayPage\' %]\'\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" ng-if=\"vm.isAddressEditAllowed\"");

WriteLiteral(">[% siteMessage \'Cart_InvalidAddress_Update\' %]</span>\r\n            <span");

WriteLiteral(" ng-if=\"!vm.isAddressEditAllowed\"");

WriteLiteral(">[% siteMessage \'Cart_InvalidAddress_ContactSupport\' %]</span>\r\n        </p>\r\n  " +"      <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" ng-if=\"vm.isAddressEditAllowed && vm.continueUrl\"");

WriteLiteral(" ng-href=\"{{ vm.continueUrl }}\"");

WriteLiteral(" class=\"btn primary btn-continue\"");

WriteLiteral(">[% translate \'Continue\' %]</a>\r\n        </div>\r\n        <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Cart/AddToCartPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Cart_AddToCartPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
public _Themes_Responsive_Views_Directives_Cart_AddToCartPopup_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("<div");

WriteLiteral(" id=\"tst_addToCartPopup\"");

WriteLiteral(" class=\"reveal-modal pop-allpurpose add-to-cart-popup\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap \"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" ng-show=\"vm.productSettings.showAddToCartConfirmationDialog || vm.showAddToCa" +"rtPopup\"");

WriteLiteral(">\r\n            <h4><span");

WriteLiteral(" ng-bind=\"vm.isAddAll ? \'[% translate \'Add All to Cart\' EscapeSingleQuotes %]\' " +": \'[% translate \'Add to Cart\' EscapeSingleQuotes %]\'\"");

WriteLiteral("></span></h4>\r\n            <span");

WriteLiteral(" ng-bind=\"vm.isAddAll ? (vm.notAllAdded ? \'[% siteMessage \'Lists_Items_Not_All" +"_Added_To_Cart\' EscapeSingleQuotes %]\' : \'[% siteMessage \'Cart_AllProductsAddedToCart" +"\' EscapeSingleQuotes %]\') : \'[% siteMessage \'Cart_ProductAddedToCart\' EscapeSingleQu" +"otes %]\'\"");

WriteLiteral("></span>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-show=\"vm.isQtyAdjusted\"");

WriteLiteral("><b>[% siteMessage \'Cart_QuantityAdjusted\' %]</b></div>\r\n        <a");

WriteLiteral(" id=\"tst_addToCartPopup_close\"");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using System.Web.WebPages.Html;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Common.Attributes;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Common.Constants;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Common.Extensions;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Common.Helpers;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.ContentMapping;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.Context;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.EntityDataSources;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.Extensions;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.FileUpload.Interfaces;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.Globalization;
    
    #line default
    #line hidden
    
    #line 12 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.Plugins.Content;
    
    #line default
    #line hidden
    
    #line 13 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.Plugins.EntitySearch;
    
    #line default
    #line hidden
    
    #line 14 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.Translation;
    
    #line default
    #line hidden
    
    #line 15 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.ViewModelMapping;
    
    #line default
    #line hidden
    
    #line 16 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.WebApi;
    
    #line default
    #line hidden
    
    #line 17 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Core.WebApi.Interfaces;
    
    #line default
    #line hidden
    
    #line 18 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Data.Entities;
    
    #line default
    #line hidden
    
    #line 19 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Data.Entities.Dtos;
    
    #line default
    #line hidden
    
    #line 20 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Plugins.SystemResources;
    
    #line default
    #line hidden
    
    #line 21 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.BatchOperations;
    
    #line default
    #line hidden
    
    #line 22 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.Content;
    
    #line default
    #line hidden
    
    #line 23 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.ExternalLibraries;
    
    #line default
    #line hidden
    
    #line 24 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    
    #line 25 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.Mvc.Extensions;
    
    #line default
    #line hidden
    
    #line 26 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.Mvc.SystemsModules;
    
    #line default
    #line hidden
    
    #line 27 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.RazorGenerator.Directives;
    
    #line default
    #line hidden
    
    #line 28 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.Routing;
    
    #line default
    #line hidden
    
    #line 29 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.Security;
    
    #line default
    #line hidden
    
    #line 30 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.Version;
    
    #line default
    #line hidden
    
    #line 31 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.WebFramework.Version.Interfaces;
    
    #line default
    #line hidden
    
    #line 32 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    
    #line 33 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using RazorGenerator.Templating;
    
    #line default
    #line hidden
    
    #line 34 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Resources;
    
    #line default
    #line hidden
    
    #line 35 "..\..\Themes\Responsive\Views\Directives\Cart\CartTotalDisplay.cshtml"
    using Jalnotec.Plugins.CommonResources;
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Optimization;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Cart/CartTotalDisplay.cshtml")]
    public class _Themes_Responsive_Views_Directives_Cart_CartTotalDisplay_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Cart_CartTotalDisplay_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"order-subtotal\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" ng-if=\"label\"");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n        <h3");

WriteLiteral(" ng-bind=\"label\"");

WriteLiteral("></h3>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Subtotal\' %]</div>\r\n        <div");

WriteLiteral(" id=\"tst_cartTotalDisplay_orderSubTotal\"");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"cart.orderSubTotalDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row promo-applied\"");

WriteLiteral(" ng-repeat=\"promotion in promotions | filter: discountOrderFilter\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Promotion\' %]: <em><span");

WriteLiteral(" ng-bind=\"promotion.name\"");

WriteLiteral(" data-test-selector=\"tst_cartTotalDisplay_promotionName\"");

WriteLiteral("></span></em></div>\r\n        -<div");

WriteLiteral(" id=\"tst_cartTotalDisplay_orderDiscountPromotion\"");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"promotion.amountDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"showSeparateShippingAndHandling && (cart.showTaxAndShipping || !isCartPage) " +
"&& cart.shippingChargesDisplay.length > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Shipping\' %]</div>\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"cart.shippingChargesDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" data-test-selector=\"tst_cartLine_shippingAndHandling\"");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"!showSeparateShippingAndHandling && (cart.showTaxAndShipping || !isCartPage" +
") && cart.shippingAndHandlingDisplay.length > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Shipping & Handling\' %]</div>\r\n        <div");

WriteLiteral(" data-test-selector=\"tst_cartLine_shippingAndHandlingPrice\"");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"cart.shippingAndHandlingDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row promo-applied\"");

WriteLiteral(" ng-repeat=\"promotion in promotions | filter: discountShippingFilter\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Promotion\' %]: <em><span");

WriteLiteral(" ng-bind=\"promotion.name\"");

WriteLiteral("></span></em></div>\r\n        -<div");

WriteLiteral(" id=\"tst_cartTotalDisplay_shippingDiscountPromotion\"");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"promotion.amountDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"showSeparateShippingAndHandling && (cart.showTaxAndShipping || !isCartPage" +
") && cart.handlingChargesDisplay.length > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Handling\' %]</div>\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"cart.handlingChargesDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"showMiscCharge && cart.otherChargesDisplay.length > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Misc. Charge\' %]</div>\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"cart.otherChargesDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"(cart.showTaxAndShipping || !isCartPage) && cart.totalTaxDisplay.length >" +
" 0 && orderTaxes.length == 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Tax\' %]</div>\r\n        <div");

WriteLiteral(" id=\"cartTotalTaxDisplay\"");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"cart.totalTaxDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"(cart.showTaxAndShipping || !isCartPage)\"");

WriteLiteral(" ng-repeat=\"orderTax in orderTaxes | orderBy:\'sortOrder\'\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" ng-show=\"orderTax.taxDescription\"");

WriteLiteral(" ng-bind=\"orderTax.taxDescription\"");

WriteLiteral("></span>\r\n            <span");

WriteLiteral(" ng-hide=\"orderTax.taxDescription\"");

WriteLiteral(">[% translate \'Tax\' %]</span>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"orderTax.taxAmountDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row order-total\"");

WriteLiteral(" ng-if=\"(cart.showTaxAndShipping || !isCartPage)\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Total\' %]</div>\r\n        <div");

WriteLiteral(" id=\"tst_cartTotalDisplay_orderGrandTotal\"");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" ng-bind=\"cart.orderGrandTotalDisplay\"");

WriteLiteral("></div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"row discount-total\"");

WriteLiteral(" ng-if=\"showDiscountTotal && ((promotions | filter: discountOrderFilter).length " +
"> 0 || (promotions | filter: discountShippingFilter).length > 0)\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"small-12 columns sub-amount\"");

WriteLiteral(">[% translate \'You saved\' %] {{discountTotal(promotions, cart.currencySymbol)}}</d" +
"iv>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

namespace ASP
{
    #line 1 "../../../Themes/Responsive/Views/Widgets/WishListView/Standard.cshtml"
    
    #line default
    #line hidden
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    #line 2 "../../../Themes/Responsive/Views/Widgets/WishListView/Standard.cshtml"
    using Jalnotec.Core.Interfaces.Data;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/WishListView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_WishListView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_WishListView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"WishListController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-show=\"vm.wishListCount > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">[% zone \'TopContent\' %]</div>\r\n        <div");

WriteLiteral(" class=\"select-list\"");

WriteLiteral(" ng-show=\"vm.wishListSettings.allowMultipleWishLists\"");

WriteLiteral(">\r\n            <label>[% translate \'Select List\' %]</label>\r\n            <select");

WriteLiteral(" id=\"tst_wishList_selectedWishList\"");

WriteLiteral(" ng-model=\"vm.selectedWishList\"");

WriteLiteral(" ng-change=\"vm.getSelectedWishListDetails()\"");

WriteLiteral("\r\n                    ng-options=\"wishList.name for wishList in vm.wishListCollection track" +
" by wishList.id\"");

WriteLiteral("></select>\r\n            <a");

WriteLiteral(" class=\"btn tertiary btn-delete-list\"");

WriteLiteral(" ng-show=\"vm.wishListSettings.allowEditingOfWishLists\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"vm.deleteWishList()\"");

WriteLiteral(">[% translate \'Delete List\' %]</a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(" ng-hide=\"!vm.selectedWishList.canAddAllToCart || vm.selectedWishList.wishListLineCollect" +
"ion.length === 0\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"btn primary btn-add-cart\"");

WriteLiteral(" ng-click=\"vm.addAllToCart()\"");

WriteLiteral(" ng-disabled=\"!vm.allQtysIsValid() || vm.inProgress\"");

WriteLiteral("> [% translate \'Add All To Cart\' %]</button>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-show=\"vm.selectedWishList !== null\"");

WriteLiteral(">\r\n            <h2");

WriteLiteral(" ng-show=\"vm.selectedWishList.wishListLineCollection.length === 0\"");

WriteLiteral(">[% siteMessage \'WishLists_NoItemsInList\' %]</h2>\r\n            <div");

WriteLiteral(" ng-show=\"vm.selectedWishList.wishListLineCollection.length > 0\"");

WriteLiteral(">\r\n                <braretia-pager");

WriteLiteral(" pagination=\"vm.selectedWishList.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getSelectedWishListDetails()\"");

WriteLiteral("></braretia-pager>\r\n                <ul");

WriteLiteral(" class=\"item-list cart-items\"");

WriteLiteral(">\r\n                    <li");

WriteLiteral(" class=\"row item-block checkout-item braretia-productContainer\"");

WriteLiteral(" ng-repeat=\"wishListLine in vm.selectedWishList.wishListLineCollection track by wishLis" +
"tLine.id\"");

WriteLiteral(" id=\"tst_wishList_{{::wishListLine.productId}}_{{wishListLine.unitOfMeasure}}\"");

WriteLiteral(">\r\n                        <braretia-product-thumb");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral("></braretia-product-thumb>\r\n                        <div");

WriteLiteral(" class=\"small-9 columns item-details\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"details-block\"");

WriteLiteral(">\r\n                                <braretia-product-name");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral("></braretia-product-name>\r\n                                <div");

WriteLiteral(" ng-show=\"vm.productSettings.showInventoryAvailability\"");

WriteLiteral(" class=\"availability\"");

WriteLiteral(">\r\n                                    <braretia-availability-message");

WriteLiteral(" availability=\"wishListLine.availability\"");

WriteLiteral(" failed-to-get-real-time-inventory=\"vm.failedToGetRealTimeInventory\"");

WriteLiteral(" product-settings=\"vm.productSettings\"");

WriteLiteral(" product-id=\"wishListLine.productId\"");

WriteLiteral(" unit-of-measure=\"wishListLine.unitOfMeasure\"");

WriteLiteral(" track-inventory=\"wishListLine.trackInventory\"");

WriteLiteral("></braretia-availability-message>\r\n                                </div>\r\n       " +
"                         <div");

WriteLiteral(" ng-show=\"wishListLine.canShowPrice && !wishListLine.pricing.failedToGetRealTimePric" +
"es\"");

WriteLiteral(">\r\n                                    <braretia-product-price");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral("></braretia-product-price>\r\n                                    <span");

WriteLiteral(" class=\"selected-uom\"");

WriteLiteral(" ng-if=\"wishListLine.unitOfMeasureDescription || wishListLine.unitOfMeasureDisplay" +
"\"");

WriteLiteral(">/ {{wishListLine.unitOfMeasureDescription || wishListLine.unitOfMeasureDisplay}}</s" +
"pan>\r\n                                    <braretia-product-price-saving");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral(" currency-symbol=\"wishListLine.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                                    <div");

WriteLiteral(" class=\"quantity-pricing\"");

WriteLiteral(" ng-if=\"!wishListLine.quoteRequired\"");

WriteLiteral(">\r\n                                        <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"wishListLine.id\"");

WriteLiteral(" break-prices=\"wishListLine.pricing.unitRegularBreakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                                    </div>\r\n         " +
"                       </div>\r\n                                <div");

WriteLiteral(" ng-if=\"wishListLine.canShowPrice && wishListLine.pricing.failedToGetRealTimePrice" +
"s\"");

WriteLiteral(">\r\n                                    <div>[% siteMessage \'RealTimePricing_PriceLoadFailed\' %]</div>\r\n                                </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"actions-block\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"product-info\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"um-pack\"");

WriteLiteral(" ng-if=\"wishListLine.productUnitOfMeasures.length > 1\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"um\"");

WriteLiteral(">\r\n                                            <label>[% translate \'U/M\' %]:</label>\r\n                                            <braretia-unit-of-measure-select-list");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral(" alternate-units-of-measure=\"{{vm.productSettings.alternateUnitsOfMeasure}}\"");

WriteLiteral("\r\n                                                                             displa" +
"y-pack=\"false\"");

WriteLiteral(" change-unit-of-measure=\"vm.changeUnitOfMeasure(wishListLine)\"");

WriteLiteral("></braretia-unit-of-measure-select-list>\r\n                                        </div>" +
"\r\n                                    </div>\r\n                                </div>\r\n   " +
"                             <div");

WriteLiteral(" class=\"add-to-cart-block\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(" ng-if=\"wishListLine.canEnterQuantity\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"numerictextbox qty tst_wishListLine_qty\"");

WriteLiteral(" ng-model=\"wishListLine.qtyOrdered\"");

WriteLiteral(" braretia-enter=\"vm.quantityKeyPress(wishListLine)\"");

WriteLiteral(" ng-blur=\"vm.quantityKeyPress(wishListLine)\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <" +
"div");

WriteLiteral(" class=\"action\"");

WriteLiteral(" ng-if=\"wishListLine.canAddToCart\"");

WriteLiteral(">\r\n                                        <button");

WriteLiteral(" class=\"btn primary btn-add-cart\"");

WriteLiteral(" ng-click=\"vm.addLineToCart(wishListLine)\"");

WriteLiteral(" ng-disabled=\"!wishListLine.qtyOrdered || wishListLine.qtyOrdered == 0\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</button>\r\n                                    </div>\r\n                                </div>\r\n                                <a");

WriteLiteral(" class=\"btn btn-remove-from-list braretia-removeWishListProduct\"");

WriteLiteral(" ng-click=\"vm.deleteLine(wishListLine)\"");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(">[% translate \'Remove From List\' %]</a>\r\n                            </div>\r\n                        </div>\r\n                    </li>\r\n                </ul>\r\n                <braretia-pager");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" pagination=\"vm.selectedWishList.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getSelectedWishListDetails()\"");

WriteLiteral("></braretia-pager>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(" ng-show=\"(vm.selectedWishList.canAddAllToCart || vm.selectedWishList.canAddToCart) " +
"&& vm.selectedWishList.wishListLineCollection.length !== 0\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"btn primary btn-add-cart\"");

WriteLiteral(" ng-click=\"vm.addAllToCart()\"");

WriteLiteral(" ng-disabled=\"!vm.allQtysIsValid() || vm.inProgress\"");

WriteLiteral(" ng-bind=\"vm.selectedWishList.canAddAllToCart ? \'[% translate \'Add All To Cart\' Esc" +
"apeSingleQuotes %]\' : \'[% translate \'Add All Available to Cart\' EscapeSingleQuotes %]\'\"");

WriteLiteral("></button>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-if=\"vm.wishListCount === 0\"");

WriteLiteral(">\r\n        <h3>[% siteMessage \'WishLists_NoWishlistsFound\' %]</h3>\r\n    </div>\r\n</div>\r\n\r\n<braretia-popup-template");

WriteLiteral(" title=\"[% translate \'Delete Wishlist\'%]\"");

WriteLiteral(" container-id=\"popup-deletewishlist\"");

WriteLiteral(">\r\n    [[Model.DeleteWishlistMessage]]\r\n</braretia-popup-template>");

        }
    }
}
#pragma warning restore 1591

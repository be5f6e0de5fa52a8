#pragma warning disable 1591

namespace ASP
{
    /// <summary>
    /// PageVirtualPathAttribute ties this class to the Standard.cshtml virtual path, which is the
    /// path used to find this page type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [global::System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/StaticListView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_StaticListView_Standard_cshtml : global::Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
/// <summary>
/// The constructor has no work to do; all output happens in Execute.
/// </summary>
public _Themes_Responsive_Views_Widgets_StaticListView_Standard_cshtml()
{
}
/// <summary>
/// Each WriteLiteral appends its text directly to the response, so the call order is the document
/// order. Splitting, merging or reordering the calls changes the HTML. Every tag opened here must
/// be closed by a later string, ending with the outer div in the last call.
/// </summary>
public override void Execute()
{
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"StaticListController as vm\"");

// ng-cloak keeps the block hidden until AngularJS compiles it, so raw {{ }} and directive markup
// never flashes on screen.
WriteLiteral(" ng-cloak");

// ng-init stores the page URL on the controller at startup; the [% urlForPage %] marker sits
// inside single quotes so its output becomes a JavaScript string literal.
WriteLiteral(" ng-init=\"vm.myListDetailUrl=\'[% urlForPage \'MyListDetailPage\' %]\';\"");

WriteLiteral(">\r\n    <div");

// Everything inside this div stays out of the DOM until the controller assigns vm.listModel, so no
// binding below runs against a missing list.
WriteLiteral(" ng-if=\"vm.listModel\"");

WriteLiteral(">\r\n        <h1");

// [[Model.CssClass]] is plain literal text here, not a Razor expression; this method does not read
// Model.
WriteLiteral(" class=\"page-title [[Model.CssClass]]\"");

WriteLiteral(" ng-bind=\"vm.listModel.name\"");

WriteLiteral("></h1>\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n            <a");

// The :: prefix makes the list id a one-time binding, so the PDF link keeps the first id it sees
// even if listModel changes later.
WriteLiteral(" href=\"/list/getpdf?listId={{::vm.listModel.id}}&static=true\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" class=\"btn secondary print-button\"");

WriteLiteral(">[% translate \'Print\' %]</a>\r\n            <button");

WriteLiteral(" id=\"tst_staticListView_openSaveList_btn\"");

// Saving is blocked only for an empty list; any count other than exactly 0 leaves the button
// enabled.
WriteLiteral(" ng-disabled=\"vm.listModel.wishListLinesCount === 0\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.openSaveListModal()\"");

WriteLiteral(">[% translate \'Save List\' %]</button>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"list-header\"");

WriteLiteral(">\r\n            [% translate \'Shared by\' %] <span");

WriteLiteral(" ng-bind=\"vm.listModel.sharedByDisplayName\"");

WriteLiteral("></span>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"row list-info\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"medium-4 columns item-summary\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"item-summary-count\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" ng-bind=\"vm.listModel.wishListLinesCount\"");

// The "x" is placeholder text that ng-bind replaces with the line count once the binding runs.
WriteLiteral(">x</span> [% translate \'items\' %]\r\n                </span>\r\n            </div>\r\n" +
"            <div");

WriteLiteral(" class=\"medium-8 columns middle-btns\"");

WriteLiteral(">\r\n                <button");

// Both conditions must hold. For example, a list with 3 lines and canAddAllToCart false renders no
// button at all, rather than a disabled one.
WriteLiteral(" ng-if=\"vm.listModel.wishListLinesCount > 0 && vm.listModel.canAddAllToCart\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.addAllToCart(vm.listModel)\"");

// This attribute string starts with a line break, so ng-disabled lands on its own line in the
// output. The button is greyed out while any quantity is invalid or a request is in progress.
WriteLiteral("\r\n                        ng-disabled=\"!vm.allQtysIsValid() || vm.inProgress\"");

WriteLiteral(">\r\n                    [% translate \'Add List To Cart\' %]\r\n                </button>\r\n            " +
"</div>\r\n        </div>\r\n        <div");

// This block and the next one split on the line count: 0 shows the site message, and any count
// above 0 shows the item list.
WriteLiteral(" ng-if=\"vm.listModel.wishListLinesCount === 0\"");

WriteLiteral(" class=\"row no-results\"");

WriteLiteral(">\r\n            [% siteMessage \'Lists_NoItemsInList\' %]\r\n        </div>\r\n        <div");

WriteLiteral(" ng-if=\"vm.listModel.wishListLinesCount > 0\"");

WriteLiteral(">\r\n            <ul");

WriteLiteral(" class=\"row item-list cart-items\"");

WriteLiteral(">\r\n                <li");

WriteLiteral(" class=\"row item-block checkout-item braretia-productContainer\"");

// track by wishListLine.id reuses DOM rows by line id. Two lines sharing an id make AngularJS
// ng-repeat throw a duplicates error instead of rendering.
WriteLiteral(" ng-repeat=\"wishListLine in vm.listModel.wishListLineCollection track by wishListLine.id\"");

// The id mixes a one-time productId with a live unitOfMeasure, so changing the unit of measure
// also changes the element id.
WriteLiteral(" id=\"tst_staticList_{{::wishListLine.productId}}_{{wishListLine.unitOfMeasure}}\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-2 columns item-image-block\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"item-thumb\"");

WriteLiteral(">\r\n                            <braretia-product-thumb");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral("></braretia-product-thumb>\r\n                        </div>\r\n                    </div>\r\n  " +
"                  <div");

WriteLiteral(" class=\"medium-4 columns item-details\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"details-block\"");

WriteLiteral(">\r\n                            <braretia-product-name");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral("></braretia-product-name>\r\n                            <div");

// ng-show, unlike ng-if, keeps the availability element in the DOM and only hides it when the
// setting is off.
WriteLiteral(" ng-show=\"vm.productSettings.showInventoryAvailability\"");

WriteLiteral(" class=\"availability\"");

WriteLiteral(">\r\n                                <braretia-availability-message");

WriteLiteral(" availability=\"wishListLine.availability\"");

WriteLiteral(" failed-to-get-real-time-inventory=\"vm.failedToGetRealTimeInventory\"");

WriteLiteral(" product-settings=\"vm.productSettings\"");

WriteLiteral(" product-id=\"wishListLine.productId\"");

WriteLiteral(" unit-of-measure=\"wishListLine.unitOfMeasure\"");

WriteLiteral(" track-inventory=\"wishListLine.trackInventory\"");

WriteLiteral("></braretia-availability-message>\r\n                            </div>\r\n                        </div" +
">\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"medium-6 columns item-pricing-and-actions\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"item-pricing\"");

WriteLiteral(">\r\n                            <div");

// This price block and the failure message below are exclusive whenever canShowPrice is true. When
// canShowPrice is false, neither of them appears.
WriteLiteral(" ng-show=\"wishListLine.canShowPrice && !wishListLine.pricing.failedToGetRealTimePric" +
"es\"");

WriteLiteral(">\r\n                                <braretia-product-price");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral("></braretia-product-price>\r\n                                <span");

WriteLiteral(" class=\"selected-uom\"");

// The unit suffix prefers unitOfMeasureDescription and falls back to unitOfMeasureDisplay; if both
// are empty, no "/ unit" span is rendered.
WriteLiteral(" ng-if=\"wishListLine.unitOfMeasureDescription || wishListLine.unitOfMeasureDisplay\"" +
"");

WriteLiteral(">/ {{wishListLine.unitOfMeasureDescription || wishListLine.unitOfMeasureDisplay}}</sp" +
"an>\r\n                                <braretia-product-price-saving");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral(" currency-symbol=\"wishListLine.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                                <div");

WriteLiteral(" class=\"quantity-pricing\"");

// Quantity break prices are left out for lines that need a quote.
WriteLiteral(" ng-if=\"!wishListLine.quoteRequired\"");

WriteLiteral(">\r\n                                    <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"wishListLine.id\"");

WriteLiteral(" break-prices=\"wishListLine.pricing.unitRegularBreakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                                </div>\r\n               " +
"             </div>\r\n                            <div");

WriteLiteral(" ng-if=\"wishListLine.canShowPrice && wishListLine.pricing.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                <div>[% siteMessage \'RealTimePricing_PriceLoadFailed\'" +
" %]</div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"product-info\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"um-pack\"");

// The unit selector needs at least two units on the product and a truthy alternateUnitsOfMeasure
// setting; a single-unit product never shows it.
WriteLiteral(" ng-if=\"wishListLine.productUnitOfMeasures.length > 1 && vm.productSettings.alternateU" +
"nitsOfMeasure\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"um\"");

WriteLiteral(">\r\n                                        <label>[% translate \'U/M\' %]:</label>\r\n     " +
"                                   <braretia-unit-of-measure-select-list");

WriteLiteral(" product=\"wishListLine\"");

// This attribute passes the setting as an interpolated string through {{ }}, while the other
// attributes pass expressions for the directive to evaluate.
WriteLiteral(" alternate-units-of-measure=\"{{vm.productSettings.alternateUnitsOfMeasure}}\"");

WriteLiteral("\r\n                                                                         display-pack=\"false\"");

WriteLiteral(" change-unit-of-measure=\"vm.changeUnitOfMeasure(wishListLine)\"");

WriteLiteral("></braretia-unit-of-measure-select-list>\r\n                                    </div>\r\n     " +
"                           </div>\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"item-actions-block\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"add-to-cart-block\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"action\"");

// The add button and the quantity box below depend on separate flags, so a line can show one
// without the other.
WriteLiteral(" ng-if=\"wishListLine.canAddToCart\"");

WriteLiteral(">\r\n                                    <button");

WriteLiteral(" class=\"btn primary btn-add-cart\"");

WriteLiteral(" ng-click=\"vm.addLineToCart(wishListLine)\"");

// The button is disabled for an empty or undefined quantity. The loose == also treats the text "0"
// as zero, so typing 0 keeps it disabled while "2" enables it.
WriteLiteral(" ng-disabled=\"!wishListLine.qtyOrdered || wishListLine.qtyOrdered == 0\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</button>\r\n                                </div>\r\n" +
"                                <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(" ng-if=\"wishListLine.canEnterQuantity\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"numerictextbox qty tst_wishListLine_qty\"");

WriteLiteral(" ng-model=\"wishListLine.qtyOrdered\"");

WriteLiteral(" />\r\n                                </div>\r\n                            </div>\r\n      " +
"                      <div");

WriteLiteral(" class=\"add-to-list actions-block\"");

WriteLiteral(">\r\n                                <a");

// javascript:void(0) stops the link from navigating, leaving ng-click to open the popup.
WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary btn-add-list braretia-addToWishlistPopup\"");

WriteLiteral(" ng-click=\"vm.openWishListPopup(wishListLine)\"");

WriteLiteral(">[% translate \'Add to List\' %]</a>\r\n                            </div>\r\n                " +
"        </div>\r\n                    </div>\r\n                </li>\r\n            </ul>\r\n" +
"        </div>\r\n    </div>\r\n    <div>\r\n        <div");

// The save modal sits outside the ng-if on listModel, so it exists in the DOM before the list
// loads. closeModal finds it through the '#popup-save-list' selector, which must match this id.
WriteLiteral(" id=\"popup-save-list\"");

WriteLiteral(" class=\"reveal-modal popup-save-list\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n            <div");

WriteLiteral(" class=\"modal-wrap\"");

// This modal-wrap and the one further down are chosen by vm.isAuthenticated, so exactly one of
// them is rendered.
WriteLiteral(" ng-if=\"vm.isAuthenticated\"");

WriteLiteral(">\r\n                <h2>[% translate \'Save List\' %]</h2>\r\n                <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n                    <form");

// Naming the form vm.saveListForm publishes its FormController on the controller, which the error
// and button expressions read through listName.$error.
WriteLiteral(" name=\"vm.saveListForm\"");

WriteLiteral(" ng-submit=\"vm.saveList()\"");

// novalidate turns off the browser's own validation bubbles, while AngularJS still checks required
// and ng-maxlength.
WriteLiteral(" novalidate>\r\n                        <fieldset");

WriteLiteral(" ng-disabled=\"vm.saveInProgress\"");

WriteLiteral(">\r\n                            <div>\r\n                                <p");

WriteLiteral(" class=\"save-instructions\"");

WriteLiteral(">[% translate \'Enter a name for the new list.\' %]</p>\r\n                                <" +
"div");

WriteLiteral(" class=\"row save-list\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"large-4 columns field-label\"");

WriteLiteral(">\r\n                                        <span>[% translate \'New List Name\' %]:</sp" +
"an>\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"large-8 columns\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" id=\"tst_staticListView_listName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.listName\"");

WriteLiteral(" name=\"listName\"");

WriteLiteral(" placeholder=\"[% translate \'Enter list name\' %]\"");

WriteLiteral(" autofocus=\"autofocus\"");

// ng-maxlength marks the model invalid past 255 characters, and the plain maxlength attribute
// stops the browser from accepting longer typed input.
WriteLiteral(" ng-maxlength=\"255\"");

WriteLiteral(" maxlength=\"255\"");

WriteLiteral(" required />\r\n                                    </div>\r\n                                " +
"</div>\r\n                                <div");

WriteLiteral(" id=\"error\"");

WriteLiteral(" class=\"error\"");

// Errors stay hidden until the form has been submitted once, then show a server error or either
// field error.
WriteLiteral(" ng-show=\"vm.saveListForm.$submitted && (vm.errorMessage || vm.saveListForm.listName" +
".$error.required || vm.saveListForm.listName.$error.maxlength)\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" ng-show=\"vm.errorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-bind=\"vm.errorMessage\"");

WriteLiteral("></span>\r\n                                    <span");

WriteLiteral(" ng-show=\"vm.saveListForm.listName.$error.required\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">[% siteMessage \'Lists_List_Name_Required\' %]</span>\r\n                            " +
"        <span");

WriteLiteral(" ng-show=\"vm.saveListForm.listName.$error.maxlength\"");

WriteLiteral(" class=\"field-validation-error\"");

// The site message is inserted into a single-quoted JavaScript string, which is why quotes are
// escaped. Its {0} is replaced with 255 once, through the one-time binding.
WriteLiteral(">{{::\'[% siteMessage \'Lists_List_Name_Too_Long\' EscapeSingleQuotes %]\'.replace(\'{0}\'" +
", 255)}}</span>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                                    <button");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-save-list\')\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                                    <button");

WriteLiteral(" id=\"tst_staticListView_saveList_btn\"");

// When input fails validation, AngularJS leaves vm.listName undefined. An empty field therefore
// disables the button, but a too-long name keeps it enabled so that submitting shows the length
// error.
WriteLiteral(" ng-disabled=\"!vm.listName && !vm.saveListForm.listName.$error.maxlength\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(">[% translate \'Save List\' %]</button>\r\n                                </div>\r" +
"\n                            </div>\r\n                        </fieldset>\r\n                  " +
"  </form>\r\n                    <a");

WriteLiteral(" class=\"close-reveal-modal\"");

// &#215; renders the multiplication-sign glyph used as the close control.
WriteLiteral(">&#215;</a>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-if=\"!vm.isAuthenticated\"");

WriteLiteral(">\r\n                <h2>[% translate \'Please Sign In or Create an Account\' %]</h2>\r" +
"\n                <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n                    <div>\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div>\r\n                                <p");

WriteLiteral(" id=\"tst_staticListView_signin_message\"");

WriteLiteral(">[% siteMessage \'Lists_SignIn_Required_To_Save_List\' %]</p>\r\n                     " +
"       </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-save-list\')\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">\r\n                                [% translate \'Close\' %]\r\n                        " +
"    </button>\r\n                        </div>\r\n                    </div>\r\n                 " +
"   <a");

WriteLiteral(" class=\"close-reveal-modal\"");

// The last call closes the modal and the outer controller div opened in the first call.
WriteLiteral(">&#215;</a>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

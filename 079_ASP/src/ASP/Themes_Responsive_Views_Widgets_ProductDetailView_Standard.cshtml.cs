namespace ASP {
    using System.Web;
    using System.Web.Mvc;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc;
    
    #line 1 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    
    
    #line default
    #line hidden
    
    #line 2 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    using System.Web.Security;
    using System.Web.UI;
    
    #line 4 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using System.Web.WebPages;
    
    #line default
    #line hidden
    using System.Web.WebPages.Html;
    
    #line 5 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using Jalnotec.Common.Extensions;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using Jalnotec.ContentLibrary.Navigation;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using Jalnotec.ContentLibrary.Pages;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using Jalnotec.ContentLibrary.Widgets.ProductCatalog.ProductDetailView;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using Jalnotec.Core.Interfaces.ViewModels;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using Jalnotec.Data.Entities;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using Jalnotec.Plugins.Database;
    
    #line default
    #line hidden
    
    #line 12 "..\..\Themes\Responsive\Views\Widgets\ProductDetailView\Standard.cshtml"
    using Jalnotec.WebFramework.Content;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/ProductDetailView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_ProductDetailView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {

        #line hidden

        public _Themes_Responsive_Views_Widgets_ProductDetailView_Standard_cshtml() {
        }

        public override void Execute() {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"ProductDetailController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <braretia-catalog-breadcrumb");

WriteLiteral(" ng-show=\"vm.product\"");

WriteLiteral(" breadcrumbs=\"vm.breadCrumbs\"");

WriteLiteral("></braretia-catalog-breadcrumb>\r\n    <div");

WriteLiteral(" class=\"row pd-grid braretia-productContainer\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"detail-info\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"name-price\"");

WriteLiteral(">\r\n                <braretia-product-brand");

WriteLiteral(" product=\"vm.product\"");

WriteLiteral(" show-logo=\"true\"");

WriteLiteral("></braretia-product-brand>\r\n                <h1");

WriteLiteral(" id=\"tst_productDetail_shortDescription\"");

WriteLiteral(">{{vm.product.shortDescription}}</h1>\r\n                <braretia-product-name");

WriteLiteral(" product=\"vm.product\"");

WriteLiteral(" no-link=\"true\"");

WriteLiteral("></braretia-product-name>\r\n\r\n                <div");

WriteLiteral(" ng-if=\"vm.product.canShowPrice && !vm.failedToGetRealTimePrices\"");

WriteLiteral(" class=\"pd-price-um\"");

WriteLiteral(">\r\n                    <braretia-product-price");

WriteLiteral(" product=\"vm.product\"");

WriteLiteral("></braretia-product-price>\r\n                    <span");

WriteLiteral(" id=\"tst_productDetail_unitOfMeasureLabel\"");

WriteLiteral(" ng-if=\"vm.product.unitOfMeasureDisplay || vm.product.unitOfMeasureDescription\"");

WriteLiteral(" class=\"um braretia-uomDisplay\"");

WriteLiteral(">\r\n                        / {{vm.product.unitOfMeasureDescription || vm.product.unitOf" +
"MeasureDisplay}}\r\n                    </span>\r\n                    <braretia-product-pri" +
"ce-saving");

WriteLiteral(" product=\"vm.product\"");

WriteLiteral(" currency-symbol=\"vm.product.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                </div>\r\n                <div");

WriteLiteral(" ng-show=\"vm.product.canShowPrice && !vm.product.quoteRequired && !vm.failedToGetReal" +
"TimePrices\"");

WriteLiteral(">\r\n                    <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"vm.product.id\"");

WriteLiteral(" break-prices=\"vm.product.pricing.unitRegularBreakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"item-price\"");

WriteLiteral(" ng-if=\"vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                    <div>[% siteMessage \'RealTimePricing_PriceLoadFailed\' %]</div>" +
"\r\n                </div>\r\n                <div");

WriteLiteral(" ng-if=\"vm.product && !vm.settings.canSeePrices\"");

WriteLiteral(">\r\n                    <div>[% siteMessage \'Pricing_SignInForPrice\' %]</div>\r\n        " +
"        </div>\r\n                <div");

WriteLiteral(" ng-if=\"(!vm.product.isConfigured || vm.product.isFixedConfiguration || vm.configur" +
"ationCompleted) && !vm.product.isStyleProductParent\"");

WriteLiteral(" class=\"availability\"");

WriteLiteral(">\r\n                    <braretia-availability-message");

WriteLiteral(" availability=\"vm.product.availability\"");

WriteLiteral(" failed-to-get-real-time-inventory=\"vm.failedToGetRealTimeInventory\"");

WriteLiteral(" product-settings=\"vm.settings\"");

WriteLiteral(" product-id=\"vm.product.id\"");

WriteLiteral(" configuration=\"vm.configuration\"");

WriteLiteral(" unit-of-measure=\"vm.product.unitOfMeasure\"");

WriteLiteral(" page=\"ProductDetail\"");

WriteLiteral(" track-inventory=\"vm.product.trackInventory\"");

WriteLiteral("></braretia-availability-message>\r\n                </div>\r\n            </div>\r\n            " +
"<div");

WriteLiteral(" class=\"small-12 detail-image\"");

WriteLiteral(">\r\n                <braretia-product-images");

WriteLiteral(" ng-if=\"vm.product\"");

WriteLiteral(" product=\"vm.product\"");

WriteLiteral(" image-provider=\"{{vm.settings.imageProvider}}\"");

WriteLiteral("></braretia-product-images>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"pd-cm-wrap\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" ng-show=\"vm.product.isConfigured && vm.product.configurationDto && vm.product.conf" +
"igurationDto.isKit\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" ng-repeat=\"section in vm.product.configurationDto.sections\"");

WriteLiteral(" class=\"pd-kit\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-show=\"section.label || section.sectionName\"");

WriteLiteral(" class=\"pd-kit-name\"");

WriteLiteral(" style=\"font-weight: bold\"");

WriteLiteral(">{{section.label || section.sectionName}}:</div>\r\n                        <div");

WriteLiteral(" ng-repeat=\"option in section.options\"");

WriteLiteral(" class=\"pd-kit-value\"");

WriteLiteral(">\r\n                            {{option.description}}\r\n                        <" +
"/div>\r\n                    </div>\r\n                </div>\r\n                <braretia-so" +
"rted-attribute-value-list");

WriteLiteral(" ng-if=\"!vm.settings.displayAttributesInTabs && (vm.product.attributeTypes.length > " +
"0 || vm.product.brand)\"");

WriteLiteral(" attribute-types=\"vm.product.attributeTypes\"");

WriteLiteral(" brand=\"vm.product.brand\"");

WriteLiteral(" maximum-number=\"5\"");

WriteLiteral(" class=\"attribute-list\"");

WriteLiteral("></braretia-sorted-attribute-value-list>\r\n\r\n                <div");

WriteLiteral(" id=\"tst_productDetail_htmlContent\"");

WriteLiteral(" class=\"product-cm\"");

WriteLiteral(" ng-bind-html=\"vm.product.htmlContent|trusted\"");

WriteLiteral("></div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"product-reviews\"");

WriteLiteral("></div>\r\n            <ul");

WriteLiteral(" ng-if=\"!vm.settings.displayDocumentsInTabs && vm.product.documents.length > 0\"");

WriteLiteral(" class=\"doclinks\"");

WriteLiteral(">\r\n                <li");

WriteLiteral(" ng-if=\"vm.languageId === document.languageId || document.languageId === null\"");

WriteLiteral(" ng-repeat=\"document in vm.product.documents\"");

WriteLiteral(" class=\"doc-{{$index}}\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" id=\"tst_productDetail_{{document.id}}\"");

WriteLiteral(" ng-href=\"{{document.filePath}}\"");

WriteLiteral(" target=\"_new\"");

WriteLiteral(">{{document.name}} <em");

WriteLiteral(" ng-if=\"document.documentType\"");

WriteLiteral(">({{document.documentType}})</em></a>\r\n                </li>\r\n            </ul>\r" +
"\n        </div>\r\n        <div");

WriteLiteral(" class=\"detail-options\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"panel\"");

WriteLiteral(" ng-show=\"vm.product.isConfigured && vm.product.configurationDto && !vm.product.co" +
"nfigurationDto.isKit || vm.product.styleTraits.length > 0\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row collapse\"");

WriteLiteral(">\r\n                    <!-- Configuration part -->\r\n                    <div");

WriteLiteral(" ng-show=\"vm.product.isConfigured && vm.product.configurationDto != null && !vm.pro" +
"duct.configurationDto.isKit\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-repeat=\"section in vm.product.configurationDto.sections\"");

WriteLiteral(" class=\"pd-kit\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"section-label\"");

WriteLiteral(">{{section.label || section.sectionName}}</span>\r\n                            <select");

WriteLiteral(" ng-model=\"vm.configurationSelection[$index]\"");

WriteLiteral(" name=\"tst_productDetail_configurationSection_{{section.sectionName}}\"");

WriteLiteral(" ng-change=\"vm.configChanged()\"");

WriteLiteral("\r\n                                    ng-options=\"option.description for option " +
"in section.options track by option.sectionOptionId\"");

WriteLiteral(">\r\n                                <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %] {{section.label || section.sectionName}}</option>\r\n    " +
"                        </select>\r\n                        </div>\r\n                    <" +
"/div>\r\n                    <!-- Style part -->\r\n                    <div");

WriteLiteral(" class=\"small-12 columns pd-style-opt\"");

WriteLiteral(" ng-repeat=\"styleTrait in vm.styleTraitFiltered | orderBy: \'sortOrder\'\"");

WriteLiteral(" ng-init=\"styleIndex = $index\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"style-trait-label-wrapper\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"section-label\"");

WriteLiteral(">{{styleTrait.nameDisplay}}</span>\r\n                            <a");

WriteLiteral("  ng-if=\"styleTrait.displayType === \'Button\' || styleTrait.displayType === \'Swatch" +
"Grid\' || styleTrait.displayType === \'SwatchList\'\"");

WriteLiteral(" \r\n                                href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"vm.selectStyle(null, styleIndex)\"");

WriteLiteral(">[% translate \'Clear\' %]</a>\r\n                        </div>\r\n\r\n                        <braretia-product-v" +
"ariant-dropdown");

WriteLiteral(" ng-if=\"styleTrait.displayType === \'Dropdown\'\"");

WriteLiteral("\r\n                                                      style-trait=\"styleTrait" +
"\"");

WriteLiteral("\r\n                                                      style-selection=\"vm.styl" +
"eSelection\"");

WriteLiteral("\r\n                                                      index=\"styleIndex\"");

WriteLiteral("\r\n                                                      style-change=\"vm.styleCha" +
"nge()\"");

WriteLiteral("\r\n                                                      is-style-trait-disabled=" +
"\"vm.isStyleTraitDisabled(styleTraitValueId)\"");

WriteLiteral(">\r\n                        </braretia-product-variant-dropdown>\r\n                        <i" +
"sc-product-variant-buttons");

WriteLiteral(" ng-if=\"styleTrait.displayType === \'Button\'\"");

WriteLiteral("\r\n                                                      style-trait=\"styleTrait" +
"\"");

WriteLiteral("\r\n                                                      index=\"styleIndex\"");

WriteLiteral("\r\n                                                      style-selection=\"vm.styl" +
"eSelection\"");

WriteLiteral("\r\n                                                      click-handler=\"vm.selectSt" +
"yle(style, index)\"");

WriteLiteral("\r\n                                                      is-style-trait-disabled=" +
"\"vm.isStyleTraitDisabled(styleTraitValueId)\"");

WriteLiteral(">\r\n                        </braretia-product-variant-buttons>\r\n                        <i" +
"sc-product-variant-swatch-dropdown");

WriteLiteral(" ng-if=\"styleTrait.displayType === \'SwatchDropdown\'\"");

WriteLiteral("\r\n                                                      style-trait=\"styleTrait" +
"\"");

WriteLiteral("\r\n                                                      index=\"styleIndex\"");

WriteLiteral("\r\n                                                      style-selection=\"vm.styl" +
"eSelection\"");

WriteLiteral("\r\n                                                      click-handler=\"vm.selectSt" +
"yle(style, index)\"");

WriteLiteral("\r\n                                                      is-style-trait-disabled=" +
"\"vm.isStyleTraitDisabled(styleTraitValueId)\"");

WriteLiteral("\r\n                                                      toggle-swatch-dropdown=" +
"\"vm.toggleSwatchDropdown(elementId)\"");

WriteLiteral(">\r\n                        </braretia-product-variant-swatch-dropdown>\r\n                  " +
"      <braretia-product-variant-swatch-grid");

WriteLiteral(" ng-if=\"styleTrait.displayType === \'SwatchGrid\'\"");

WriteLiteral("\r\n                                                      style-trait=\"styleTrait" +
"\"");

WriteLiteral("\r\n                                                      index=\"styleIndex\"");

WriteLiteral("\r\n                                                      style-selection=\"vm.styl" +
"eSelection\"");

WriteLiteral("\r\n                                                      click-handler=\"vm.selectSt" +
"yle(style, index)\"");

WriteLiteral("\r\n                                                      is-style-trait-disabled=" +
"\"vm.isStyleTraitDisabled(styleTraitValueId)\"");

WriteLiteral(">\r\n                        </braretia-product-variant-swatch-grid>\r\n                     " +
"   <braretia-product-variant-swatch-list");

WriteLiteral(" ng-if=\"styleTrait.displayType === \'SwatchList\'\"");

WriteLiteral("\r\n                                                      style-trait=\"styleTrait" +
"\"");

WriteLiteral("\r\n                                                      index=\"styleIndex\"");

WriteLiteral("\r\n                                                      style-selection=\"vm.styl" +
"eSelection\"");

WriteLiteral("\r\n                                                      click-handler=\"vm.selectSt" +
"yle(style, index)\"");

WriteLiteral("\r\n                                                      is-style-trait-disabled=" +
"\"vm.isStyleTraitDisabled(styleTraitValueId)\"");

WriteLiteral(">\r\n                        </braretia-product-variant-swatch-list>\r\n                    </d" +
"iv>\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"right small-12 detail-add\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"small-12 fc-um\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" ng-if=\"vm.settings.alternateUnitsOfMeasure && vm.product.productUnitOfMeasures.len" +
"gth > 1\"");

WriteLiteral(" class=\"small-12\"");

WriteLiteral(">[% translate \'U/M\' %]:</label>\r\n                    <braretia-unit-of-measure-select-l" +
"ist");

WriteLiteral(" product=\"vm.product\"");

WriteLiteral(" alternate-units-of-measure=\"{{vm.settings.alternateUnitsOfMeasure}}\"");

WriteLiteral("\r\n                                                     display-pack=\"true\"");

WriteLiteral(" change-unit-of-measure=\"vm.changeUnitOfMeasure(vm.product)\"");

WriteLiteral("></braretia-unit-of-measure-select-list>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"small-12 fc-qty\"");

WriteLiteral(" ng-show=\"vm.isQuantityVisible()\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"small-12\"");

WriteLiteral(">[% translate \'QTY_quantity\' %]</label>\r\n                    <input");

WriteLiteral(" id=\"tst_productDetail_qtyOrdered\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" value=\"1\"");

WriteLiteral(" class=\"small-12 numerictextbox\"");

WriteLiteral(" ng-model=\"vm.product.qtyOrdered\"");

WriteLiteral(">\r\n                </div>\r\n                <span");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-if=\"vm.showUnitError\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"vm.parentProduct.unitOfMeasureDisplay\"");

WriteLiteral("></span>[% siteMessage \'StyledProduct_WrongUnitOfMeasure\' %]</span>\r\n                <d" +
"iv");

WriteLiteral(" class=\"small-12 pd-buttons\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"small-12 primary-button\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" ng-show=\"vm.isAddToCartVisible()\"");

WriteLiteral("\r\n                                id=\"tst_productDetail_addToCart\"");

WriteLiteral(" ng-click=\"vm.addToCart(vm.product)\"");

WriteLiteral("\r\n                                role=\"button\"");

WriteLiteral(" class=\"btn primary btn-add-to-cart\"");

WriteLiteral(" ng-disabled=\"!vm.product.qtyOrdered || vm.product.qtyOrdered == 0 || vm.showUnitEr" +
"ror || vm.addingToCart\"");

WriteLiteral(">\r\n                            [% translate \'Add To Cart\' %]\r\n                        <" +
"/button>\r\n                    </div>\r\n                    <div");

WriteLiteral(" ng-if=\"vm.product.canConfigure && (vm.product.styleTraits.length === 0 || vm.style" +
"SelectionCompleted)\"");

WriteLiteral(" class=\"small-12 primary-button\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" id=\"tst_productDetail_configure\"");

WriteLiteral(" href=\"[% urlFor \'/Configuration/Configure\' %]/{{vm.product.erpNumber}}\"");

WriteLiteral(" role=\"button\"");

WriteLiteral(" class=\"btn primary btn-configure\"");

WriteLiteral(">[% translate \'Configure\' %]</a>\r\n                    </div>\r\n                 " +
"   <div");

WriteLiteral(" class=\"small-12 primary-button\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" id=\"tst_productDetail_productSubscription\"");

WriteLiteral(" href=\"\"");

WriteLiteral(" class=\"btn primary btn-product-subscription\"");

WriteLiteral("\r\n                           ng-show=\"vm.product.isSubscription && vm.product.allow" +
"edAddToCart && (vm.product.canAddToCart || vm.configurationCompleted || vm.styleSelectionComp" +
"leted && !vm.product.canConfigure)\"");

WriteLiteral("\r\n                           ng-click=\"vm.openProductSubscriptionPopup(vm.product" +
")\"");

WriteLiteral("\r\n                           ng-disabled=\"!vm.product.qtyOrdered || vm.product.qtyOr" +
"dered == 0 || vm.showUnitError\"");

WriteLiteral(">\r\n                            [% translate \'Delivery Schedule\' %]\r\n                 " +
"       </a>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n      " +
"      <div");

WriteLiteral(" class=\"small-12 secondary-button\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" id=\"tst_productDetail_addToWishList\"");

WriteLiteral(" ng-if=\"vm.product.canAddToWishlist || vm.styleSelectionCompleted\"");

WriteLiteral(" ng-click=\"vm.openWishListPopup(vm.product)\"");

WriteLiteral(" role=\"button\"");

WriteLiteral("\r\n                   class=\"btn secondary btn-add-to-list\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">[% translate \'Add to List\' %]</a>\r\n                <div");

WriteLiteral(" ng-show=\"vm.product\"");

WriteLiteral(" class=\"small-12 detail-share\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" id=\"tst_productDetail_share\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"vm.openSharePopup(vm.product)\"");

WriteLiteral(" class=\"pd-zoom\"");

WriteLiteral(">[% translate \'Share\' %]</a>\r\n                </div>\r\n            </div>\r\n        " +
"</div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" ng-show=\"vm.product.specifications.length > 0 || vm.product.attributeTypes.length" +
" > 0 || vm.product.documents.length > 0 || vm.product.brand.name\"");

WriteLiteral(" class=\"row pd-specs\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" id=\"tst_productDetail_specifications\"");

WriteLiteral(" class=\"detail-specs easy-resp-tabs\"");

WriteLiteral(">\r\n            <ul");

WriteLiteral(" class=\"resp-tabs-list\"");

WriteLiteral(">\r\n                <li");

WriteLiteral(" ng-if=\"vm.settings.displayAttributesInTabs && vm.settings.attributesTabSortOrde" +
"r === \'DisplayFirst\' && (vm.product.attributeTypes.length > 0 || vm.product.brand.name)\"");

WriteLiteral(">[% translate \'Attributes\' %]</li>\r\n                <li");

WriteLiteral(" ng-if=\"vm.settings.displayDocumentsInTabs && vm.settings.documentsTabSortOrder ===" +
" \'DisplayFirst\' && vm.product.documents.length > 0\"");

WriteLiteral(">[% translate \'Documents\' %]</li>\r\n                <li");

WriteLiteral(" ng-repeat=\"specification in vm.product.specifications | filter: { isActive: \'tru" +
"e\' } | orderBy: \'sortOrder\'\"");

WriteLiteral(" ng-class=\"{active: ($first)}\"");

WriteLiteral(">\r\n                    {{specification.nameDisplay}}\r\n                </li>\r\n   " +
"             <li");

WriteLiteral(" ng-if=\"vm.settings.displayAttributesInTabs && vm.settings.attributesTabSortOrder" +
" === \'DisplayLast\' && (vm.product.attributeTypes.length > 0 || vm.product.brand.name)\"");

WriteLiteral(">[% translate \'Attributes\' %]</li>\r\n                <li");

WriteLiteral(" ng-if=\"vm.settings.displayDocumentsInTabs && vm.settings.documentsTabSortOrder =" +
"== \'DisplayLast\' && vm.product.documents.length > 0\"");

WriteLiteral(">[% translate \'Documents\' %]</li>\r\n            </ul>\r\n            <div");

WriteLiteral(" class=\"resp-tabs-container\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" ng-if=\"vm.settings.displayAttributesInTabs && vm.settings.attributesTabSortOrder" +
" === \'DisplayFirst\' && (vm.product.attributeTypes.length > 0 || vm.product.brand.name)\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"info-tbl spec-attributes\"");

WriteLiteral(">\r\n                        <tbody>\r\n                            <tr");

WriteLiteral(" ng-if=\"vm.product.brand.name\"");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"col-label small-4\"");

WriteLiteral(">[% translate \'Brand\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"col-value small-8\"");

WriteLiteral(" ng-bind=\"vm.product.brand.name\"");

WriteLiteral("></td>\r\n                            </tr>\r\n                            <tr");

WriteLiteral(" ng-repeat=\"attributeType in vm.product.attributeTypes | orderBy : [\'label\', \'nam" +
"e\']\"");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"col-label small-4\"");

WriteLiteral(" ng-bind=\"attributeType.label || attributeType.name\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"col-value small-8\"");

WriteLiteral("><braretia-no-element");

WriteLiteral(" ng-repeat=\"attributeValue in attributeType.attributeValues | orderBy  : [\'sortOrder" +
"\',\'valueDisplay\']\"");

WriteLiteral(">{{attributeValue.valueDisplay}}{{$last ? \'\' : \', \'}}</braretia-no-element></td>\r\n       " +
"                     </tr>\r\n                        </tbody>\r\n                    </table>\r\n " +
"               </div>\r\n                <div");

WriteLiteral(" ng-if=\"vm.settings.displayDocumentsInTabs && vm.settings.documentsTabSortOrder =" +
"== \'DisplayFirst\' && vm.product.documents.length > 0\"");

WriteLiteral(">\r\n                    <ul");

WriteLiteral(" class=\"spec-documents\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" ng-if=\"vm.languageId === document.languageId || document.languageId === null\"");

WriteLiteral(" ng-repeat=\"document in (orderedDocuments = (vm.product.documents | orderBy : \'docu" +
"mentType\'))\"");

WriteLiteral(" class=\"doc-{{$index}}\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" ng-if=\"document.documentType && document.documentType !== orderedDocuments[$index" +
" - 1].documentType\"");

WriteLiteral(" class=\"doc-type\"");

WriteLiteral("><strong");

WriteLiteral(" ng-bind=\"document.documentType\"");

WriteLiteral("></strong></div>\r\n                            <a");

WriteLiteral(" ng-href=\"{{document.filePath}}\"");

WriteLiteral(" target=\"_new\"");

WriteLiteral(">{{document.name}}</a>\r\n                        </li>\r\n                    </ul>" +
"\r\n                </div>\r\n                <div");

WriteLiteral(" ng-repeat=\"specification in vm.product.specifications | filter: { isActive: \'tru" +
"e\' } | orderBy: \'sortOrder\'\"");

WriteLiteral(" ng-bind-html=\"specification.htmlContent|trusted\"");

WriteLiteral("></div>\r\n                <div");

WriteLiteral(" ng-if=\"vm.settings.displayAttributesInTabs && vm.settings.attributesTabSortOrder" +
" === \'DisplayLast\' && (vm.product.attributeTypes.length > 0 || vm.product.brand.name)\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"info-tbl spec-attributes\"");

WriteLiteral(">\r\n                        <tbody>\r\n                            <tr");

WriteLiteral(" ng-if=\"vm.product.brand.name\"");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"col-label small-4\"");

WriteLiteral(">[% translate \'Brand\' %]</td>\r\n                                <td");

WriteLiteral(" class=\"col-value small-8\"");

WriteLiteral(" ng-bind=\"vm.product.brand.name\"");

WriteLiteral("></td>\r\n                            </tr>\r\n                            <tr");

WriteLiteral(" ng-repeat=\"attributeType in vm.product.attributeTypes | orderBy : [\'label\', \'nam" +
"e\']\"");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"col-label small-4\"");

WriteLiteral(" ng-bind=\"attributeType.label || attributeType.name\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"col-value small-8\"");

WriteLiteral("><braretia-no-element");

WriteLiteral(" ng-repeat=\"attributeValue in attributeType.attributeValues | orderBy  : [\'sortOrder" +
"\',\'valueDisplay\']\"");

WriteLiteral(">{{attributeValue.valueDisplay}}{{$last ? \'\' : \', \'}}</braretia-no-element></td>\r\n       " +
"                     </tr>\r\n                        </tbody>\r\n                    </table>\r\n " +
"               </div>\r\n                <div");

WriteLiteral(" ng-if=\"vm.settings.displayDocumentsInTabs && vm.settings.documentsTabSortOrder =" +
"== \'DisplayLast\' && vm.product.documents.length > 0\"");

WriteLiteral(">\r\n                    <ul");

WriteLiteral(" class=\"spec-documents\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" ng-if=\"vm.languageId === document.languageId || document.languageId === null\"");

WriteLiteral(" ng-repeat=\"document in (orderedDocuments = (vm.product.documents | orderBy : \'docu" +
"mentType\'))\"");

WriteLiteral(" class=\"doc-{{$index}}\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" ng-if=\"document.documentType && document.documentType !== orderedDocuments[$index" +
" - 1].documentType\"");

WriteLiteral(" class=\"doc-type\"");

WriteLiteral("><strong");

WriteLiteral(" ng-bind=\"document.documentType\"");

WriteLiteral("></strong></div>\r\n                            <a");

WriteLiteral(" ng-href=\"{{document.filePath}}\"");

WriteLiteral(" target=\"_new\"");

WriteLiteral(">{{document.name}}</a>\r\n                        </li>\r\n                    </ul>" +
"\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<scr" +
"ipt");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-TellAFriendPopup\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-TellAFriendPopup\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-CrossSellCarousel\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-CrossSellCarousel\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-ProductImages\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-ProductImages\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-ProductImageCarousel\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-ProductImageCarousel\' %]\r\n</script>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-ProductDetailsVariantDropdown\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-ProductDetailsVariantDropdown\' %]\r\n</script>\r\n<sc" +
"ript");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-ProductDetailsVariantButtons\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-ProductDetailsVariantButtons\' %]\r\n</script>\r\n<scrip" +
"t");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-ProductDetailsVariantSwatchDropdown\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-ProductDetailsVariantSwatchDropdown\' %]\r\n</script" +
">\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-ProductDetailsVariantSwatchGrid\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-ProductDetailsVariantSwatchGrid\' %]\r\n</script>\r\n<" +
"script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Catalog-ProductDetailsVariantSwatchList\"");

WriteLiteral(">\r\n    [% partialView \'Catalog-ProductDetailsVariantSwatchList\' %]\r\n</script>");

        }
    }
}

#pragma warning restore 1591

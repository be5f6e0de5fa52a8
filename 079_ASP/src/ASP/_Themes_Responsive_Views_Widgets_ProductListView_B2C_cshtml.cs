#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/ProductListView/B2C.cshtml")]
    public class _Themes_Responsive_Views_Widgets_ProductListView_B2C_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_ProductListView_B2C_cshtml()
        {
        }
        public override void Execute()
        {


            WriteLiteral("<div>\r\n    <braretia-spinner");

WriteLiteral(" name=\"productlist\"");

WriteLiteral(" show=\"false\"");

WriteLiteral(" id=\"tst_productList_spinner\"");

WriteLiteral("></braretia-spinner>\r\n    <div");

WriteLiteral(" class=\"row product-list\"");

WriteLiteral("\r\n         ng-class=\"{\r\n             'vm-list': vm.isCategoryPage() || vm.view == 'list' || vm.view == 'List' || vm.view == undefined,\r\n             'vm-grid': !vm.isCategoryPage() && vm.view == 'grid',\r\n             'vm-table': !vm.isCategoryPage() && vm.view == 'table'\r\n         }\"");

WriteLiteral("\r\n         ng-controller=\"ProductListController as vm\"");

WriteLiteral(" ng-show=\"vm.ready\"");

WriteLiteral(" ng-cloak>\r\n\r\n        <div");

WriteLiteral(" class=\"large-12 columns\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" ng-if=\"vm.isCategoryPage()\"");

WriteLiteral(" class=\"b2c-catalog-page\"");

WriteLiteral(">\r\n                    <h2>{{vm.category.shortDescription}}</h2>\r\n                    <ul>\r\n                        <li");

WriteLiteral(" ng-repeat=\"subCategory in vm.category.subCategories\"");

WriteLiteral(" class=\"cat-block\"");

WriteLiteral(">\r\n                            <div>\r\n                                <a");

WriteLiteral(" ng-href=\"{{subCategory.path}}\"");

WriteLiteral("><img");

WriteLiteral(" ng-src=\"{{subCategory.smallImagePath}}\"");

WriteLiteral(" alt=\"{{subCategory.imageAltText}}\"");

WriteLiteral(" /></a>\r\n                            </div>\r\n                            <span><a");

WriteLiteral(" id=\"tst_productList_subCategoryBlock_{{subCategory.id}}_descriptionLink\"");

WriteLiteral(" ng-href=\"{{subCategory.path}}\"");

WriteLiteral(">{{subCategory.shortDescription}}</a></span>\r\n                        </li>\r\n                    </ul>\r\n                </div>\r\n                <div");

WriteLiteral(" ng-if=\"!vm.isCategoryPage()\"");

WriteLiteral(" class=\"content-wrapper\"");

WriteLiteral(">\r\n                    <braretia-catalog-breadcrumb");

WriteLiteral(" breadcrumbs=\"vm.breadCrumbs\"");

WriteLiteral(" search-query=\"vm.query\"");

WriteLiteral("></braretia-catalog-breadcrumb>\r\n\r\n                    <div");

WriteLiteral(" ng-if=\"vm.category != null && vm.category.largeImagePath\"");

WriteLiteral(" class=\"pl4-cm\"");

WriteLiteral(">\r\n                        <img");

WriteLiteral(" ng-src=\"{{vm.category.largeImagePath}}\"");

WriteLiteral(" alt=\"{{vm.category.imageAltText}}\"");

WriteLiteral(" title=\"{{vm.category.shortDescription}}\"");

WriteLiteral(" />\r\n                    </div>\r\n                    <braretia-category-left-nav");

WriteLiteral(" ng-if=\"vm.ready\"");

WriteLiteral(" ready=\"vm.ready\"");

WriteLiteral(" products=\"vm.products\"");

WriteLiteral(" attribute-value-ids=\"vm.attributeValueIds\"");

WriteLiteral(" filter-category=\"vm.filterCategory\"");

WriteLiteral("\r\n                                           price-filter-minimums=\"vm.priceFilterMinimums\"");

WriteLiteral(" bread-crumbs=\"vm.breadCrumbs\"");

WriteLiteral("\r\n                                           search-within-terms=\"vm.searchWithinTerms\"");

WriteLiteral(" category=\"vm.category\"");

WriteLiteral(">\r\n                    </braretia-category-left-nav>\r\n\r\n                    <div");

WriteLiteral(" id=\"tst_productList_container\"");

WriteLiteral(" class=\"right small-12 columns\"");

WriteLiteral(" ng-class=\"{ 'large-8 plist-right': !vm.noResults || vm.searchWithinTerms.length > 0}\"");

WriteLiteral(">\r\n\r\n\r\n                        <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(" ng-class=\"{ messaging: vm.noResults && vm.searchWithinTerms.length }\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-if=\"!vm.noResults\"");

WriteLiteral(">{{vm.products.pagination.totalItemCount}}</span>\r\n                            <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(" ng-if=\"!vm.noResults && vm.products\"");

WriteLiteral(">{{'[% translate 'Items_pager' EscapeSingleQuotes %]'.toLowerCase()}}</span>\r\n\r\n                            <span");

WriteLiteral(" ng-if=\"vm.query && !(vm.searchCategory || vm.filterCategory.categoryId)\"");

WriteLiteral(" class=\"search-lbl\"");

WriteLiteral(">\r\n                                {{ vm.noResults ? \"[% translate 'No results found for' %]\" : \"[% translate 'results for' %]\" }} <strong>{{vm.query}}</strong>\r\n                            </span>\r\n                            <span");

WriteLiteral(" ng-if=\"vm.query && (vm.searchCategory || vm.filterCategory.categoryId)\"");

WriteLiteral(" class=\"search-lbl\"");

WriteLiteral(">\r\n                                {{ vm.noResults ? \"[% translate 'No results found for' %]\" : \"[% translate 'results for' %]\" }} <strong>{{vm.query}}</strong> [% translate 'in_category' %] {{vm.searchCategory.shortDescription || vm.filterCategory.shortDescription}}\r\n                            </span>\r\n                        </h3>\r\n\r\n                        <div");

WriteLiteral(" class=\"search-didyoumean\"");

WriteLiteral(" ng-if=\"vm.products.didYouMeanSuggestions.length >= 1\"");

WriteLiteral(">\r\n                            [% translate 'Did you mean ' %] <a");

WriteLiteral(" id=\"tst_productList_didYouMeanLink1\"");

WriteLiteral(" ng-click=\"vm.goToSearchCriteria(vm.products.didYouMeanSuggestions[0].suggestion)\"");

WriteLiteral(" ng-bind=\"vm.products.didYouMeanSuggestions[0].suggestion\"");

WriteLiteral("></a>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"search-autocorrect-original\"");

WriteLiteral(" ng-if=\"vm.autoCorrectedQuery\"");

WriteLiteral(">\r\n                            [% translate 'Search instead for' %] <a");

WriteLiteral(" ng-click=\"vm.goToSearchCriteria(vm.originalQuery, false)\"");

WriteLiteral(">{{vm.originalQuery}}</a>\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" ng-show=\"vm.products.products.length > 0\"");

WriteLiteral(">\r\n                            <braretia-pager");

WriteLiteral(" id=\"tst_productList_topPager\"");

WriteLiteral(" pagination=\"vm.products.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.updateProductData()\"");

WriteLiteral(" select-view=\"vm.selectView(viewName)\"");

WriteLiteral(" custom-context=\"vm.customPagerContext\"");

WriteLiteral(" page-changed=\"vm.pagerPageChanged()\"");

WriteLiteral("></braretia-pager>\r\n\r\n                            <ul");

WriteLiteral(" class=\"item-list cart-items\"");

WriteLiteral(" id=\"tst_productList_nonTable\"");

WriteLiteral(">\r\n                                <li");

WriteLiteral(" ng-repeat=\"product in vm.products.products\"");

WriteLiteral(" id=\"tst_productList_{{product.id}}\"");

WriteLiteral(" class=\"row item-block checkout-item braretia-productContainer {{product.isSponsored ? 'sponsored' : ''}}\"");

WriteLiteral(" data-product=\"{{product.id}}\"");

WriteLiteral(">\r\n\r\n                                    <div");

WriteLiteral(" class=\"sponsored-container\"");

WriteLiteral(" ng-if=\"product.isSponsored\"");

WriteLiteral("><span");

WriteLiteral(" class=\"sponsored-label\"");

WriteLiteral(">Sponsored</span></div>\r\n\r\n                                    <div");

WriteLiteral(" class=\"item-thumb\"");

WriteLiteral(">\r\n                                        <a");

WriteLiteral(" ng-href=\"{{product.productDetailUrl}}\"");

WriteLiteral(">\r\n                                            <img");

WriteLiteral(" ng-src=\"{{product.mediumImagePath}}\"");

WriteLiteral(" alt=\"{{product.altText}}\"");

WriteLiteral(" increment-images-loaded />\r\n                                        </a>\r\n                                        <div");

WriteLiteral(" ng-if=\"vm.settings.enableProductComparisons\"");

WriteLiteral(" class=\"product-compare-add\"");

WriteLiteral(">\r\n                                            <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" data-id=\"{{product.id}}\"");

WriteLiteral(" class=\"compare-link\"");

WriteLiteral(" ng-class=\"{ 'compare-active': product.isBeingCompared }\"");

WriteLiteral(" ng-click=\"vm.compareProduct(product);\"");

WriteLiteral(">[% translate 'Compare' %]</a>\r\n                                        </div>\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"item-details\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"item-inf-wrapper\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"item-description\"");

WriteLiteral(">\r\n                                                <braretia-product-brand");

WriteLiteral(" product=\"product\"");

WriteLiteral("></braretia-product-brand>\r\n                                                <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                                                    <a");

WriteLiteral(" id=\"tst_productList_{{product.id}}_descriptionLink\"");

WriteLiteral(" ng-href=\"{{product.productDetailUrl}}\"");

WriteLiteral(">{{product.shortDescription}}</a>\r\n                                                </div>\r\n                                                <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                                                    <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(" data-erpnumber=\"{{product.erpNumber}}\"");

WriteLiteral(">{{product.erpNumber}}</span>\r\n                                                    <span");

WriteLiteral(" ng-if=\"product.manufacturerItem\"");

WriteLiteral(" class=\"item-num-mfg\"");

WriteLiteral(">[% translate 'MFG #' %]: {{product.manufacturerItem}}</span>\r\n                                                    <span");

WriteLiteral(" ng-if=\"product.customerName\"");

WriteLiteral(" class=\"item-num-my\"");

WriteLiteral(">[% translate 'My Part #' %]: {{product.customerName}}</span>\r\n                                                </div>\r\n                                            </div>\r\n                                            <div");

WriteLiteral(" class=\"rating\"");

WriteLiteral("></div>\r\n                                            <div");

WriteLiteral(" ng-if=\"(!product.isConfigured || product.isFixedConfiguration) && !product.isStyleProductParent\"");

WriteLiteral(" class=\"availability\"");

WriteLiteral(">\r\n                                                <braretia-availability-message");

WriteLiteral(" availability=\"product.availability\"");

WriteLiteral(" failed-to-get-real-time-inventory=\"vm.failedToGetRealTimeInventory\"");

WriteLiteral(" product-settings=\"vm.settings\"");

WriteLiteral(" product-id=\"product.id\"");

WriteLiteral(" unit-of-measure=\"product.unitOfMeasure\"");

WriteLiteral(" track-inventory=\"product.trackInventory\"");

WriteLiteral("></braretia-availability-message>\r\n                                            </div>\r\n                                            <braretia-sorted-attribute-value-list");

WriteLiteral(" ng-if=\"product.attributeTypes.length > 0 || product.brand\"");

WriteLiteral(" attribute-types=\"product.attributeTypes\"");

WriteLiteral(" maximum-number=\"3\"");

WriteLiteral(" class=\"attribute-list\"");

WriteLiteral("></braretia-sorted-attribute-value-list>\r\n                                            <div");

WriteLiteral(" class=\"search-data\"");

WriteLiteral(" ng-if=\"vm.showSearchData && (vm.query || vm.searchWithinTerms.length > 0)\"");

WriteLiteral(">\r\n                                                <div>\r\n                                                    <span");

WriteLiteral(" class=\"search-data-field\"");

WriteLiteral(">[% translate 'Search Data' %]</span>\r\n                                                    <a");

WriteLiteral(" ng-if=\"product.scoreExplanation\"");

WriteLiteral(" ng-click=\"vm.toggleExpandedSearchData()\"");

WriteLiteral(">{{vm.showExpandedSearchData ? \"[% translate 'Show Less' %]\" : \"[% translate 'View More' %]\"}}</a>\r\n                                                </div>\r\n                                                <div>\r\n                                                    <span");

WriteLiteral(" class=\"search-data-field tst_search_data_score\"");

WriteLiteral(">[% translate 'Score' %]:</span><span>{{product.score}}</span>\r\n                                                </div>\r\n                                                <div");

WriteLiteral(" ng-if=\"product.scoreExplanation\"");

WriteLiteral(">\r\n                                                    <span");

WriteLiteral(" class=\"search-data-field tst_search_data_fields\"");

WriteLiteral(">[% translate 'Matching Fields' %]:</span>\r\n                                                    <span>{{vm.matchingFields(product)}}</span>\r\n                                                </div>\r\n                                                <div");

WriteLiteral(" ng-if=\"vm.showExpandedSearchData\"");

WriteLiteral(" class=\"search-data-view-more-section\"");

WriteLiteral(">\r\n                                                    <div>\r\n                                                        <span");

WriteLiteral(" class=\"search-data-field\"");

WriteLiteral(">[% translate 'Total Boost' %]:</span><span>{{product.scoreExplanation.totalBoost}}</span>\r\n                                                    </div>\r\n                                                    <div");

WriteLiteral(" ng-if=\"product.isSponsored\"");

WriteLiteral(">\r\n                                                        <span");

WriteLiteral(" class=\"search-data-field\"");

WriteLiteral(">Sponsored Boost Active</span>\r\n                                                    </div>\r\n                                                    <div>\r\n                                                        <span");

WriteLiteral(" class=\"search-data-field\"");

WriteLiteral(">Field Scores</span>\r\n                                                    </div>\r\n                                                    <div");

WriteLiteral(" ng-repeat=\"score in product.scoreExplanation.aggregateFieldScores\"");

WriteLiteral(" ng-if=\"score.score != 0\"");

WriteLiteral(">\r\n                                                        <span");

WriteLiteral(" class=\"search-field-score\"");

WriteLiteral(">{{score.name}}:</span><span>{{score.score}}</span>\r\n                                                    </div>\r\n                                                </div>\r\n                                            </div>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" class=\"item-price\"");

WriteLiteral(" ng-if=\"!vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"product-info\"");

WriteLiteral(">\r\n                                                <braretia-product-price");

WriteLiteral(" product=\"product\"");

WriteLiteral("></braretia-product-price>\r\n\r\n                                                <span");

WriteLiteral(" ng-if=\"product.canShowPrice && product.unitOfMeasureDisplay\"");

WriteLiteral(" class=\"um displayUnitOfMeasure braretia-uomDisplay\"");

WriteLiteral(">/ {{product.unitOfMeasureDescription || product.unitOfMeasureDisplay}}</span>\r\n                                                <braretia-product-price-saving");

WriteLiteral(" product=\"product\"");

WriteLiteral(" currency-symbol=\"product.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n\r\n                                                <div");

WriteLiteral(" class=\"d-block\"");

WriteLiteral(" ng-show=\"product.canShowPrice && !product.quoteRequired\"");

WriteLiteral(">\r\n                                                    <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"product.id\"");

WriteLiteral(" break-prices=\"product.pricing.unitRegularBreakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                                                </div>\r\n                                                <div");

WriteLiteral(" ng-if=\"!vm.settings.canSeePrices\"");

WriteLiteral(">\r\n                                                    [% siteMessage 'Pricing_SignInForPrice' %]\r\n                                                </div>\r\n                                                <div");

WriteLiteral(" class=\"um-pack\"");

WriteLiteral(">\r\n                                                    <div");

WriteLiteral(" class=\"um\"");

WriteLiteral(">\r\n                                                        <label");

WriteLiteral(" ng-if=\"vm.settings.alternateUnitsOfMeasure && product.productUnitOfMeasures.length > 1\"");

WriteLiteral(">[% translate 'U/M' %]:</label>\r\n                                                        <braretia-unit-of-measure-select-list");

WriteLiteral(" product=\"product\"");

WriteLiteral(" alternate-units-of-measure=\"{{vm.settings.alternateUnitsOfMeasure}}\"");

WriteLiteral(" change-unit-of-measure=\"vm.changeUnitOfMeasure(product)\"");

WriteLiteral(" display-pack=\"true\"");

WriteLiteral("></braretia-unit-of-measure-select-list>\r\n                                                    </div>\r\n                                                </div>\r\n                                            </div>\r\n\r\n                                            <div");

WriteLiteral(" class=\"actions-block\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" class=\"product-list-actions\"");

WriteLiteral(">\r\n                                                    <div");

WriteLiteral(" ng-if=\"product.canAddToCart\"");

WriteLiteral(" class=\"add-to-cart-block\"");

WriteLiteral(">\r\n                                                        <div");

WriteLiteral(" ng-if=\"product.canEnterQuantity\"");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                                                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"qty\"");

WriteLiteral(" ng-model=\"product.qtyOrdered\"");

WriteLiteral(" class=\"qty numerictextbox\"");

WriteLiteral(" />\r\n                                                        </div>\r\n                                                        <div");

WriteLiteral(" class=\"action\"");

WriteLiteral(">\r\n                                                            <button");

WriteLiteral(" id=\"tst_productList_{{product.id}}_addToCart\"");

WriteLiteral(" ng-click=\"vm.addToCart(product)\"");

WriteLiteral("\r\n                                                                    class=\"btn-add-cart btn primary\"");

WriteLiteral(" ng-disabled=\"!product.qtyOrdered || product.qtyOrdered == 0 || vm.addingToCart\"");

WriteLiteral(">\r\n                                                                [% translate 'Add To Cart' %]\r\n                                                            </button>\r\n                                                        </div>\r\n                                                    </div>\r\n                                                    <a");

WriteLiteral(" id=\"tst_productList_{{product.id}}_addToWishList\"");

WriteLiteral(" ng-if=\"product.canAddToWishlist\"");

WriteLiteral(" ng-click=\"vm.openWishListPopup(product)\"");

WriteLiteral(" role=\"button\"");

WriteLiteral(" class=\"btn secondary btn-add-list\"");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(">[% translate 'Add to List' %]</a>\r\n                                                </div>\r\n                                            </div>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" class=\"item-price\"");

WriteLiteral(" ng-if=\"vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                            <div>[% siteMessage 'RealTimePricing_PriceLoadFailed' %]</div>\r\n                                        </div>\r\n                                    </div>\r\n                                </li>\r\n                            </ul>\r\n\r\n                            <table");

WriteLiteral(" ng-show=\"!vm.isSearch\"");

WriteLiteral(" id=\"tst_productList_table\"");

WriteLiteral(" class=\"info-tbl tv-table container\"");

WriteLiteral(">\r\n                                <thead>\r\n                                    <tr>\r\n                                        <th");

WriteLiteral(" data-class=\"tv-description\"");

WriteLiteral(" class=\"tv-description\"");

WriteLiteral(">[% translate 'Description' %]</th>\r\n                                        <th");

WriteLiteral(" ng-repeat=\"section in vm.visibleTableColumns(null)\"");

WriteLiteral(" class=\"tv-attr{{$index+1}}\"");

WriteLiteral(" data-id=\"{{section.attributeTypeId}}\"");

WriteLiteral(" data-class=\"tv-attr{{$index+1}}\"");

WriteLiteral(">{{section.nameDisplay}}</th>\r\n                                        <th");

WriteLiteral(" data-class=\"tv-availability\"");

WriteLiteral(" class=\"tv-availability\"");

WriteLiteral(" ng-if=\"vm.settings.showInventoryAvailability\"");

WriteLiteral(">[% translate 'Availability' %]</th>\r\n                                        <th");

WriteLiteral(" data-class=\"tv-price\"");

WriteLiteral(" class=\"tv-price\"");

WriteLiteral(">[% translate 'Price' %]</th>\r\n                                        <th");

WriteLiteral(" data-class=\"tv-um\"");

WriteLiteral(" class=\"tv-um\"");

WriteLiteral(">[% translate 'U/M' %]</th>\r\n                                        <th");

WriteLiteral(" data-class=\"tv-action\"");

WriteLiteral(" class=\"tv-action\"");

WriteLiteral(" data-toggle=\"true\"");

WriteLiteral("></th>\r\n                                    </tr>\r\n                                </thead>\r\n                                <tbody>\r\n                                    <tr");

WriteLiteral(" ng-repeat=\"product in vm.products.products\"");

WriteLiteral(" id=\"tst_productList_{{product.id}}\"");

WriteLiteral(" class=\"braretia-productContainer-tv\"");

WriteLiteral(" data-product=\"{{product.id}}\"");

WriteLiteral(">\r\n                                        <td>\r\n                                            <div");

WriteLiteral(" class=\"item-thumb\"");

WriteLiteral(">\r\n                                                <a");

WriteLiteral(" ng-href=\"{{product.productDetailUrl}}\"");

WriteLiteral(">\r\n                                                    <img");

WriteLiteral(" ng-src=\"{{product.mediumImagePath}}\"");

WriteLiteral(" alt=\"{{product.altText}}\"");

WriteLiteral(" />\r\n                                                </a>\r\n                                            </div>\r\n                                            <div");

WriteLiteral(" class=\"item-description\"");

WriteLiteral(">\r\n                                                <braretia-product-brand");

WriteLiteral(" product=\"product\"");

WriteLiteral("></braretia-product-brand>\r\n                                                <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                                                    <a");

WriteLiteral(" ng-href=\"{{product.productDetailUrl}}\"");

WriteLiteral(">{{product.shortDescription}}</a>\r\n                                                </div>\r\n                                                <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                                                    <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(">{{product.erpNumber}}</span>\r\n                                                    <span");

WriteLiteral(" ng-if=\"product.manufacturerItem\"");

WriteLiteral(" class=\"item-num-mfg\"");

WriteLiteral(">[% translate 'MFG #' %]: {{product.manufacturerItem}}</span>\r\n                                                    <span");

WriteLiteral(" ng-if=\"product.customerName\"");

WriteLiteral(" class=\"item-num-my\"");

WriteLiteral(">[% translate 'My Part #' %]: {{product.customerName}}</span>\r\n                                                </div>\r\n                                                <div");

WriteLiteral(" ng-if=\"vm.settings.enableProductComparisons\"");

WriteLiteral(" class=\"product-compare-add\"");

WriteLiteral(">\r\n                                                    <a");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(" data-id=\"{{product.id}}\"");

WriteLiteral(" class=\"compare-link\"");

WriteLiteral(" ng-class=\"{ 'compare-active': product.isBeingCompared }\"");

WriteLiteral(" ng-click=\"vm.compareProduct(product);\"");

WriteLiteral(">[% translate 'Compare' %]</a>\r\n                                                </div>\r\n                                            </div>\r\n                                        </td>\r\n                                        <td");

WriteLiteral(" class=\"attribute-column\"");

WriteLiteral(" ng-repeat=\"section in vm.visibleTableColumns(null)\"");

WriteLiteral(">\r\n                                            {{vm.attributeValueForSection(section, product)}}\r\n                                        </td>\r\n                                        <td");

WriteLiteral(" class=\"attribute-column\"");

WriteLiteral(" ng-if=\"vm.settings.showInventoryAvailability\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" ng-if=\"(!product.isConfigured || product.isFixedConfiguration) && !product.isStyleProductParent\"");

WriteLiteral(" class=\"availability\"");

WriteLiteral(">\r\n                                                <braretia-availability-message");

WriteLiteral(" availability=\"product.availability\"");

WriteLiteral(" failed-to-get-real-time-inventory=\"vm.failedToGetRealTimeInventory\"");

WriteLiteral(" product-settings=\"vm.settings\"");

WriteLiteral(" product-id=\"product.id\"");

WriteLiteral(" unit-of-measure=\"product.unitOfMeasure\"");

WriteLiteral(" track-inventory=\"product.trackInventory\"");

WriteLiteral("></braretia-availability-message>\r\n                                            </div>\r\n                                        </td>\r\n                                        <td");

WriteLiteral(" class=\"price-column\"");

WriteLiteral(">\r\n                                            <braretia-product-price");

WriteLiteral(" product=\"product\"");

WriteLiteral(" id-key=\"_tv\"");

WriteLiteral("></braretia-product-price>\r\n                                            <braretia-quantity-break-pricing");

WriteLiteral(" ng-show=\"product.canShowPrice && !product.quoteRequired\"");

WriteLiteral("\r\n                                                                        product-id=\"product.id + '_tv'\"");

WriteLiteral(" break-prices=\"product.pricing.unitRegularBreakPrices\"");

WriteLiteral(">\r\n                                            </braretia-quantity-break-pricing>\r\n                                            <div");

WriteLiteral(" ng-if=\"!vm.settings.canSeePrices\"");

WriteLiteral(">\r\n                                                [% siteMessage 'Pricing_SignInForPrice' %]\r\n                                            </div>\r\n                                        </td>\r\n                                        <td>\r\n                                            <span");

WriteLiteral(" class=\"um displayUnitOfMeasure braretia-uomDisplay\"");

WriteLiteral(">{{product.unitOfMeasureDescription || product.unitOfMeasureDisplay}}</span>\r\n                                        </td>\r\n                                        <td");

WriteLiteral(" ng-class=\"{ noToggle: !product.canAddToCart }\"");

WriteLiteral(" class=\"tv-last-column\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"actions-block\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" ng-if=\"product.canAddToCart\"");

WriteLiteral(" class=\"product-info\"");

WriteLiteral(">\r\n                                                    <div");

WriteLiteral(" class=\"um-pack\"");

WriteLiteral(">\r\n                                                        <div");

WriteLiteral(" class=\"um\"");

WriteLiteral(">\r\n                                                            <label");

WriteLiteral(" ng-if=\"vm.settings.alternateUnitsOfMeasure && product.productUnitOfMeasures.length > 1\"");

WriteLiteral(">[% translate 'U/M' %]:</label>\r\n                                                            <braretia-unit-of-measure-select-list");

WriteLiteral(" product=\"product\"");

WriteLiteral(" alternate-units-of-measure=\"{{vm.settings.alternateUnitsOfMeasure}}\"");

WriteLiteral(" change-unit-of-measure=\"vm.changeUnitOfMeasure(product)\"");

WriteLiteral(" display-pack=\"true\"");

WriteLiteral("></braretia-unit-of-measure-select-list>\r\n                                                        </div>\r\n                                                    </div>\r\n                                                </div>\r\n                                                <div");

WriteLiteral(" ng-if=\"product.canAddToCart\"");

WriteLiteral(" class=\"add-to-cart-block\"");

WriteLiteral(">\r\n                                                    <div");

WriteLiteral(" ng-if=\"product.canEnterQuantity\"");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"qty\"");

WriteLiteral(" ng-model=\"product.qtyOrdered\"");

WriteLiteral(" class=\"qty numerictextbox\"");

WriteLiteral(" />\r\n                                                    </div>\r\n                                                    <div");

WriteLiteral(" class=\"action\"");

WriteLiteral(">\r\n                                                        <button");

WriteLiteral(" id=\"tst_productList_{{product.id}}_addToCart\"");

WriteLiteral(" ng-click=\"vm.addToCart(product)\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn-add-cart btn primary\"");

WriteLiteral(" ng-disabled=\"!product.qtyOrdered || product.qtyOrdered == 0 || vm.addingToCart\"");

WriteLiteral(">[% translate 'Add To Cart' %]</button>\r\n                                                    </div>\r\n                                                </div>\r\n                                                <a");

WriteLiteral(" id=\"tst_productList_{{product.id}}_addToWishList\"");

WriteLiteral(" ng-show=\"product.canAddToWishlist\"");

WriteLiteral(" ng-click=\"vm.openWishListPopup(product)\"");

WriteLiteral(" role=\"button\"");

WriteLiteral(" class=\"btn secondary btn-add-list\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">[% translate 'Add to List' %]</a>\r\n                                            </div>\r\n                                        </td>\r\n                                    </tr>\r\n                                </tbody>\r\n                            </table>\r\n\r\n                            <braretia-pager");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" pagination=\"vm.products.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.updateProductData()\"");

WriteLiteral(" custom-context=\"vm.customPagerContext\"");

WriteLiteral("></braretia-pager>\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" id=\"tst_productList_nothingFound\"");

WriteLiteral(" class=\"clr lfl w100\"");

WriteLiteral(" ng-if=\"vm.products.products && !(vm.products.products.length > 0)\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" ng-if=\"vm.isSearch\"");

WriteLiteral(">\r\n                                <div>\r\n                                    [[ Model.NoSearchResultsFound ]]\r\n                                </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" ng-if=\"!vm.isSearch\"");

WriteLiteral(">\r\n                                <div>\r\n                                    [[ Model.NoProductsFound ]]\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" id=\"AddToCompareExceedsSixProducts\"");

WriteLiteral(" class=\"product-list reveal-modal medium\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n            <div");

WriteLiteral(" class=\"modal-wrap compare-wrap\"");

WriteLiteral(">\r\n                <strong>[% siteMessage 'ProductionCompare_MaximumItemsReached' %]</strong>\r\n                <p>[% siteMessage 'ProductionCompare_MaximumItemsReachedSubText' %]</p>\r\n                <div");

WriteLiteral(" class=\"compare-buttons\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" href=\"[% urlForPage 'ProductComparisonPage' %]\"");

WriteLiteral("><button");

WriteLiteral(" id=\"productListViewExceedSixProductsCompareButton\"");

WriteLiteral(" class=\"btn primary btn-compare\"");

WriteLiteral(">[% translate 'Compare' %]</button></a>\r\n                </div>\r\n                <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n            </div>\r\n        </div>\r\n\r\n        <braretia-popup-template");

WriteLiteral(" container-id=\"popup-columns-limit\"");

WriteLiteral(" title=\"[% translate 'Warning' %]\"");

WriteLiteral(">\r\n            [% translate 'You cannot select more than 3 attributes.' %]\r\n        </braretia-popup-template>\r\n    </div>\r\n</div>\r\n\r\n<braretia-product-comparison-hopper></braretia-product-comparison-hopper>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"productList_productComparisonHopper\"");

WriteLiteral(">\r\n    <div class=\"compare-hopper\" ng-show=\"vm.canShowCompareHopper()\">\r\n" +
"        <div class=\"compare-container\">\r\n" +
"            <div class=\"compare-item\" ng-repeat=\"product in vm.productsToCompare\">\r\n" +
"                <a href=\"javascript:void(0);\" class=\"compare-remove\" ng-click=\"vm.clickRemove(product)\">[% translate 'Remove' %]</a><img ng-src=\"{{product.smallImagePath}}\" alt=\"{{product.altText}}\" />\r\n" +
"                <div class=\"item-name\">\r\n" +
"                    <a data-id=\"{{product.id}}\" href=\"javascript:void(0);\">{{product.shortDescription}}</a>\r\n" +
"                </div>\r\n" +
"            </div>\r\n" +
"        </div>\r\n" +
"        <div class=\"compare-tray\">({{vm.productsToCompare.length}}) {{vm.productsToCompare.length > 1 ? 'Items' : 'Item'}}</div>\r\n" +
"        <div class=\"compare-buttons\">\r\n" +
"            <a href=\"[% urlForPage 'ProductComparisonPage' %]\"><button id=\"tst_productList_compare\" class=\"btn primary btn-compare\" ng-click=\"vm.storeReturnUrl()\">[% translate 'Compare' %]</button></a>\r\n" +
"            <a href=\"javascript:void(0);\"><button id=\"tst_productList_clear\" class=\"btn tertiary btn-clear\" ng-click=\"vm.removeAllProductsToCompare()\">[% translate 'Clear All' %]</button></a>\r\n" +
"        </div>\r\n" +
"    </div>\r\n" +
"</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"productList_categoryLeftNav\"");

WriteLiteral(">\r\n\r\n    [% capture filterStatusControls %]\r\n" +
"    <div class=\"n-filtered\" ng-if=\"vm.filterCategory.categoryId || vm.attributeValues.length > 0 || vm.priceFilters.length > 0 || vm.searchWithinTerms.length > 0\">\r\n" +
"        <ul>\r\n" +
"            <li>\r\n" +
"                <a id=\"tst_productList_categoryLeftNav_appliedCategory_{{vm.filterCategory.categoryId}}\" href=\"javascript:;\" ng-if=\"vm.filterCategory.categoryId\" ng-click=\"vm.toggleCategoryId(vm.filterCategory.categoryId) \">\r\n" +
"                    <em>[% translate 'Category' %]:</em> <span>{{vm.filterCategory.shortDescription}}</span>\r\n" +
"                </a>\r\n" +
"            </li>\r\n" +
"            <li ng-repeat=\"attributeValue in vm.attributeValues\">\r\n" +
"                <a href=\"javascript:;\" ng-click=\"vm.toggleFilter(attributeValue.attributeValueId)\">\r\n" +
"                    <em>{{attributeValue.sectionNameDisplay}}:</em> <span>{{attributeValue.valueDisplay}}</span>\r\n" +
"                </a>\r\n" +
"            </li>\r\n" +
"            <li ng-repeat=\"priceFacet in vm.priceFilters\">\r\n" +
"                <a href=\"javascript:;\" ng-click=\"vm.togglePriceFilter(priceFacet.minimumPrice.toString())\">\r\n" +
"                    <em>[% translate 'Price' %]: {{vm.priceRangeDisplay(priceFacet)}}</em>\r\n" +
"                </a>\r\n" +
"            </li>\r\n" +
"            <li ng-repeat=\"term in vm.searchWithinTerms\">\r\n" +
"                <a href=\"javascript:;\" ng-click=\"vm.clearSearchWithinItem($index)\">\r\n" +
"                    <em>[% translate 'Search' %]: {{term}}</em>\r\n" +
"                </a>\r\n" +
"            </li>\r\n" +
"        </ul>\r\n" +
"        <div class=\"clear-all\"><a id=\"tst_productList_categoryLeftNav_clearFilters\" href=\"#\" ng-click=\"vm.clearFilters() \">[% translate 'Clear All' %]</a></div>\r\n" +
"    </div>\r\n" +
"    [% endcapture %]\r\n" +
"\r\n" +
"    <div class=\"columns left-nav-2\" id=\"tst_productList_left_nav\">\r\n" +
"        <div class=\"ln2-wrap\">\r\n" +
"            <div ng-if=\"category\" class=\"nav-head\">\r\n" +
"                <h2>{{vm.category.shortDescription}}</h2>\r\n" +
"                <ul>\r\n" +
"                    <li ng-repeat=\"breadcrumb in vm.leftNavBreadCrumbs()\"><a ng-href=\"{{breadcrumb.path}}\">{{breadcrumb.text}}</a></li>\r\n" +
"                </ul>\r\n" +
"            </div>\r\n" +
"\r\n" +
"            <div class=\"n-filter\">\r\n" +
"                <div class=\"nav-head-2\">\r\n" +
"                    <h3>[% translate 'Filter' %]</h3>\r\n" +
"                </div>\r\n" +
"\r\n" +
"                [[filterStatusControls]]\r\n" +
"\r\n" +
"                <div class=\"f-search-within\">\r\n" +
"                    <div class=\"search-within-search clearfix\">\r\n" +
"                        <label ng-if=\"!vm.category\">[% translate 'Search Within Results' %]</label>\r\n" +
"                        <label ng-if=\"vm.category\">[% translate 'Search Within Category' %]</label>\r\n" +
"\r\n" +
"                        <div class=\"search-container\">\r\n" +
"                            <div class=\"search-input\">\r\n" +
"                                <input id=\"searchWithin\" type=\"text\" placeholder=\"[% translate 'Enter keywords' %]\" ng-model=\"vm.searchWithinInput\" braretia-enter=\"vm.searchWithinEntered()\" />\r\n" +
"                            </div>\r\n" +
"                            <div class=\"search-button\">\r\n" +
"                                <button class=\"btn primary fastClick\" ng-click=\"vm.searchWithinEntered()\">Go</button>\r\n" +
"                            </div>\r\n" +
"                        </div>\r\n" +
"                    </div>\r\n" +
"                </div>\r\n" +
"\r\n" +
"                <div class=\"f-cat\" ng-if=\"!vm.category && vm.products.categoryFacets.length > 0\">\r\n" +
"                    <section class=\"accordion\">\r\n" +
"                        <div>\r\n" +
"                            <input type=\"checkbox\" id=\"accord-1\" class=\"accord-check\" checked />\r\n" +
"                            <label for=\"accord-1\" class=\"accord-head\">[% translate 'Categories' %]</label>\r\n" +
"                            <article class=\"accord-content\">\r\n" +
"                                <div class=\"f-wrap\">\r\n" +
"                                    <ul>\r\n" +
"                                        <li id=\"tst_productList_categoryLeftNav_categoryFacet_{{categoryFacet.categoryId}}\" ng-repeat=\"categoryFacet in vm.products.categoryFacets | orderBy : 'shortDescription'\"\r\n" +
"                                            ng-class=\"{'f-selected' : categoryFacet.selected}\"\r\n" +
"                                            ng-click=\"vm.toggleCategory(categoryFacet)\">\r\n" +
"                                            <a href=\"javascript:;\">\r\n" +
"                                                <span class=\"f-name\">{{categoryFacet.shortDescription}}</span>\r\n" +
"                                                <span class=\"f-count\">({{categoryFacet.count}})</span>\r\n" +
"                                            </a>\r\n" +
"                                        </li>\r\n" +
"                                    </ul>\r\n" +
"                                </div>\r\n" +
"                            </article>\r\n" +
"                        </div>\r\n" +
"                    </section>\r\n" +
"                </div>\r\n" +
"\r\n" +
"                <div class=\"f-cat\" ng-if=\"vm.products.priceRange.priceFacets.length > 0\">\r\n" +
"                    <section class=\"accordion\">\r\n" +
"                        <div>\r\n" +
"                            <input type=\"checkbox\" id=\"accord-2\" class=\"accord-check\" checked />\r\n" +
"                            <label for=\"accord-2\" class=\"accord-head\">[% translate 'Price' %]</label>\r\n" +
"                            <article class=\"accord-content\">\r\n" +
"                                <div class=\"f-wrap\">\r\n" +
"                                    <ul>\r\n" +
"                                        <li id=\"tst_productList_priceFacet_{{priceFacet.minimumPrice.toString()}}\"\r\n" +
"                                            ng-repeat=\"priceFacet in vm.products.priceRange.priceFacets | orderBy : 'minimumPrice'\"\r\n" +
"                                            ng-class=\"{'f-selected' : vm.isPriceFacetSelected(priceFacet)}\"\r\n" +
"                                            ng-click=\"vm.togglePriceFilter(priceFacet.minimumPrice.toString())\">\r\n" +
"                                            <a href=\"javascript:;\">\r\n" +
"                                                <span class=\"f-name tst_productList_priceFacet_{{$index}}\">{{vm.priceRangeDisplay(priceFacet)}}</span> <span ng-attr-id=\"{{'leftNavCategoryPriceFacetCount_' + $index}}\" class=\"f-count tst_productList_priceFacetCount_{{$index}}\">({{priceFacet.count}})</span>\r\n" +
"                                            </a>\r\n" +
"                                        </li>\r\n" +
"                                    </ul>\r\n" +
"                                </div>\r\n" +
"                            </article>\r\n" +
"                        </div>\r\n" +
"                    </section>\r\n" +
"                </div>\r\n" +
"\r\n" +
"                <div ng-repeat=\"section in vm.products.attributeTypeFacets | orderBy : ['sort','nameDisplay']\" class=\"f-cat\" ng-if=\"vm.products.attributeTypeFacets.length > 0\">\r\n" +
"                    <section class=\"accordion\">\r\n" +
"                        <div>\r\n" +
"                            <input type=\"checkbox\" id=\"accord-{{$index + 3}}\" class=\"accord-check\" checked />\r\n" +
"                            <label for=\"accord-{{$index + 3}}\" class=\"accord-head\">{{section.nameDisplay}}</label>\r\n" +
"                            <article class=\"accord-content\">\r\n" +
"                                <div class=\"f-wrap\">\r\n" +
"                                    <ul>\r\n" +
"                                        <li id=\"tst_productList_categoryLeftNav_attributeValueFacet_{{attributeValue.attributeValueId}}\"\r\n" +
"                                            ng-repeat=\"attributeValue in section.attributeValueFacets | orderBy : ['sortOrder','valueDisplay']\"\r\n" +
"                                            ng-class=\"{'f-selected' : vm.isAttributeValueFacetSelected(attributeValue)}\"\r\n" +
"                                            ng-click=\"vm.toggleFilter(attributeValue.attributeValueId)\">\r\n" +
"                                            <a href=\"javascript:;\">\r\n" +
"                                                <span class=\"f-name\">{{attributeValue.valueDisplay}}</span>\r\n" +
"                                                <span class=\"f-count\">({{attributeValue.count}})</span>\r\n" +
"                                            </a>\r\n" +
"                                        </li>\r\n" +
"                                    </ul>\r\n" +
"                                </div>\r\n" +
"                            </article>\r\n" +
"                        </div>\r\n" +
"                    </section>\r\n" +
"                </div>\r\n" +
"\r\n" +
"                <!-- hidden div to force load of checked image -->\r\n" +
"                <div class=\"f-cat\" style=\"display:none;\">\r\n" +
"                    <ul class=\"accordion\">\r\n" +
"                        <li class=\"current active\">\r\n" +
"                            <ul> <li class=\"f-selected\"></li></ul>\r\n" +
"                        </li>\r\n" +
"                    </ul>\r\n" +
"                </div>\r\n" +
"            </div>\r\n" +
"\r\n" +
"            <!-- narrow version filters -->\r\n" +
"            <div class=\"f-cat\" role=\"mobile-filters\">\r\n" +
"                <section class=\"accordion\">\r\n" +
"                    <div>\r\n" +
"                        <input type=\"checkbox\" id=\"accord-10000\" class=\"accord-check\" ng-checked=\"vm.isFilterExpanded\" ng-click=\"vm.toggleIsFilterExpanded()\" />\r\n" +
"                        <label id=\"tst_productList_tableView_filterButton\" for=\"accord-10000\" class=\"accord-head\">[% translate 'Filters' %]</label>\r\n" +
"                        <article class=\"accord-content\">\r\n" +
"                            <form>\r\n" +
"                                <div class=\"row\">\r\n" +
"                                    [[filterStatusControls]]\r\n" +
"                                </div>\r\n" +
"                                <div class=\"row\">\r\n" +
"                                    <div class=\"filter-option-container\">\r\n" +
"                                        <div class=\"search-within-search\">\r\n" +
"                                            <label ng-if=\"!vm.category\">[% translate 'Search Within Results' %]</label>\r\n" +
"                                            <label ng-if=\"vm.category\">[% translate 'Search Within Category' %]</label>\r\n" +
"\r\n" +
"                                            <div class=\"search-container\">\r\n" +
"                                                <div class=\"search-input\">\r\n" +
"                                                    <input id=\"searchWithin\" type=\"text\" placeholder=\"[% translate 'Enter keywords' %]\" ng-model=\"vm.searchWithinInput\" braretia-enter=\"vm.searchWithinEntered()\" />\r\n" +
"                                                </div>\r\n" +
"                                                <div class=\"search-button\">\r\n" +
"                                                    <button class=\"btn primary fastClick\" ng-click=\"vm.searchWithinEntered()\">Go</button>\r\n" +
"                                                </div>\r\n" +
"                                            </div>\r\n" +
"                                        </div>\r\n" +
"                                    </div>\r\n" +
"                                    <div ng-if=\"!vm.category && vm.products.categoryFacets.length > 0\" class=\"filter-option-container\">\r\n" +
"                                        <select data-mini=\"true\"\r\n" +
"                                                ng-model=\"vm.filterCategory.categoryId\"\r\n" +
"                                                ng-change=\"vm.toggleCategoryId(vm.filterCategory.categoryId)\">\r\n" +
"                                            <option value=\"\">[% translate 'Category' %]</option>\r\n" +
"                                            <option ng-repeat=\"categoryFacet in vm.products.categoryFacets | orderBy : 'shortDescription'\"\r\n" +
"                                                    ng-selected=\"categoryFacet.selected\"\r\n" +
"                                                    value=\"{{categoryFacet.categoryId}}\">\r\n" +
"                                                {{categoryFacet.shortDescription}} ({{categoryFacet.count}})\r\n" +
"                                            </option>\r\n" +
"                                        </select>\r\n" +
"                                    </div>\r\n" +
"\r\n" +
"                                    <div ng-if=\"vm.products.priceRange.priceFacets.length > 0\" class=\"filter-option-container\">\r\n" +
"                                        <select data-mini=\"true\" ng-model=\"priceFacetMinimum\" ng-change=\"vm.togglePriceFilter(priceFacetMinimum)\" name=\"tst_productList_priceFacet_select\">\r\n" +
"                                            <option value=\"\">[% translate 'Price' %]</option>\r\n" +
"                                            <option ng-repeat=\"priceFacet in vm.products.priceRange.priceFacets | orderBy : 'minimumPrice'\"\r\n" +
"                                                    ng-selected=\"priceFacet.selected\"\r\n" +
"                                                    value=\"{{priceFacet.minimumPrice}}\">\r\n" +
"                                                {{vm.priceRangeDisplay(priceFacet)}} ({{priceFacet.count}})\r\n" +
"                                            </option>\r\n" +
"                                        </select>\r\n" +
"                                    </div>\r\n" +
"\r\n" +
"                                    <div ng-repeat=\"section in vm.products.attributeTypeFacets | orderBy : ['sort','nameDisplay']\" class=\"filter-option-container\">\r\n" +
"                                        <select data-mini=\"true\" ng-model=\"section.attributeValueId\" ng-change=\"vm.toggleFilter(section.attributeValueId || section.attributeTypeId)\">\r\n" +
"                                            <option value=\"\">{{section.nameDisplay}}</option>\r\n" +
"                                            <option ng-repeat=\"attributeValue in section.attributeValueFacets | orderBy : ['sortOrder','valueDisplay']\"\r\n" +
"                                                    ng-selected=\"attributeValue.selected\"\r\n" +
"                                                    value=\"{{attributeValue.attributeValueId}}\">\r\n" +
"                                                {{attributeValue.valueDisplay}} ({{attributeValue.count}})\r\n" +
"                                            </option>\r\n" +
"                                        </select>\r\n" +
"                                    </div>\r\n" +
"                                </div>\r\n" +
"                            </form>\r\n" +
"                        </article>\r\n" +
"                    </div>\r\n" +
"                </section>\r\n" +
"            </div>\r\n" +
"        </div>\r\n" +
"    </div>\r\n" +
"\r\n" +
"</script>");

        }
    }
}
#pragma warning restore 1591

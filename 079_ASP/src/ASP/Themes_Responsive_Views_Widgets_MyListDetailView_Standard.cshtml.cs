#pragma warning disable 1591

namespace ASP
{
    using RazorGenerator.Mvc;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebsiteServices;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.Common.Services;
    using Jalnotec.Common.Services.Dtos;
    using Jalnotec.Common.Services.Parameters;
    using Jalnotec.Common.Services.ResultModels;
    using Jalnotec.Common.Services.Results;
    using Jalnotec.Common.Transactions;
    using Jalnotec.Common.WebApi;
    using Jalnotec.ContentAdmin.Services;
    using Jalnotec.ContentAdmin.Services.Parameters;
    using Jalnotec.ContentAdmin.Services.Results;
    using Jalnotec.ContentLibrary;
    using Jalnotec.ContentLibrary.Alerts.BodyContent;
    using Jalnotec.ContentLibrary.Pages.BaseClasses;
    using Jalnotec.ContentLibrary.WebUtilities;
    using Jalnotec.Core.Context.Api.Web;
    using Jalnotec.Core.Interfaces;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EmailApproval;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Content;
    using Jalnotec.Core.Interfaces.Plugins.Customers;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Interfaces.Plugins.Orders;
    using Jalnotec.Core.Interfaces.Plugins.Product;
    using Jalnotec.Core.Interfaces.Security;
    using Jalnotec.Core.Interfaces.WebApi;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.EmailApproval;
    using Jalnotec.Core.Plugins.TemplateWidgets;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.References.Plugins.PersonBuilderEntities;
    using Jalnotec.Core.Security;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.Content;
    using Jalnotec.Core.SystemSetting.Groups.DataProtection;
    using Jalnotec.Core.SystemSetting.Groups.Plugins;
    using Jalnotec.Core.SystemSetting.Groups.SearchEngineOptimization;
    using Jalnotec.Core.SystemSetting.Groups.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.UserInterface;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.Translation.Providers;
    using Jalnotec.Core.Translation.TranslationSources.Widgets;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Validation.Attributes;
    using Jalnotec.Core.Websites;
    using Jalnotec.Customers.Services.Drivers;
    using Jalnotec.Customers.Services.Dtos;
    using Jalnotec.Customers.Services.Handlers;
    using Jalnotec.Customers.Services.ResultModels;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebsiteServices;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Plugins.EntityFramework;
    using Jalnotec.Data.Providers.EntityFramework.Extensions;
    using Jalnotec.Data.Repositories;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Inventory.Services.Parameters;
    using Jalnotec.Inventory.Services.Results;
    using Jalnotec.Inventory.WebsiteServices;
    using Jalnotec.Messaging.Services;
    using Jalnotec.Messaging.Services.Dtos;
    using Jalnotec.Messaging.Services.Parameters;
    using Jalnotec.Messaging.Services.Results;
    using Jalnotec.Newsletters.Services;
    using Jalnotec.Newsletters.Services.Parameters;
    using Jalnotec.Newsletters.Services.Results;
    using Jalnotec.Orders.Services.ApiDrivers;
    using Jalnotec.Orders.Services.ApiHandlers;
    using Jalnotec.Orders.Services.Dtos;
    using Jalnotec.Orders.Services.Parameters;
    using Jalnotec.Orders.Services.Results;
    using Jalnotec.Orders.WebsiteServices;
    using Jalnotec.Pages.Services.Dtos;
    using Jalnotec.Pages.Services.Parameters;
    using Jalnotec.Pages.Services.Results;
    using Jalnotec.Pages.WebsiteServices;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Dtos;
    using Jalnotec.WebFramework.Routing;
    using Jalnotec.Widgets;
    using Jalnotec.Widgets.MyListDetailView;
    using Jalnotec.WishLists.Handlers;
    using Jalnotec.WishLists.Services.ApiDrivers;
    using Jalnotec.WishLists.Services.Dtos;
    using Jalnotec.WishLists.Services.Enum;
    using Jalnotec.WishLists.Services.Handlers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Controllers;
    using Jalnotec.WishLists.WebsiteServices;
    using Jalnotec.WishLists.WebsiteServices.WishListParameters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/MyListDetailView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_MyListDetailView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_MyListDetailView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"MyListDetailController as vm\"");

WriteLiteral(" ng-init=\"vm.myListUrl=\'[% urlForPage \'MyListsPage\' %]\';\r\n                            vm.ex" +
"portHeaders = [\r\n                                \'[% translate \'Item #\' %]\',\r\n                " +
"                \'[% translate \'MFG #\' %]\',\r\n                                \'[% translate \'Quan" +
"tity\' %]\',\r\n                                \'[% translate \'Unit of Measure\' %]\',\r\n               " +
"                 \'[% translate \'Brand\' %]\',\r\n                                \'[% translate \'Title" +
"\' %]\',\r\n                                \'[% translate \'Price\' %]\',\r\n                            " +
"    \'[% translate \'Notes\' %]\',\r\n                                \'[% translate \'Added on\' %]\',\r\n" +
"                                \'[% translate \'Added by\' %]\'\r\n                            ];\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-if=\"vm.listModel\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"list-title-wrapper\"");

WriteLiteral(">\r\n            <h1");

WriteLiteral(" id=\"tst_myListDetailView_pageTitle\"");

WriteLiteral(" class=\"page-title [[Model.CssClass]]\"");

WriteLiteral(" ng-bind=\"vm.listModel.name\"");

WriteLiteral("></h1>\r\n            <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" id=\"tst_myListDetailView_scheduleBtn\"");

WriteLiteral(" ng-if=\"vm.listSettings.enableWishListReminders\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.openScheduleReminderPopup(vm.listModel)\"");

WriteLiteral(">\r\n                    {{vm.listModel.schedule ? \'[% translate \'Update Email Reminder\' %]" +
"\' : \'[% translate \'Schedule Email Reminder\' %]\'}}\r\n                </button>\r\n           " +
"     <a");

WriteLiteral(" id=\"tst_myListDetailView_printBtn\"");

WriteLiteral(" href=\"/list/getpdf?listId={{::vm.listModel.id}}&sort={{vm.sort}}\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" class=\"btn secondary print-button\"");

WriteLiteral(" ng-click=\"vm.checkPrint($event)\"");

WriteLiteral(" ng-class=\"{ \'disabled\' : vm.orderIsSaving }\"");

WriteLiteral(">[% translate \'Print\' %]</a>\r\n                <button");

WriteLiteral(" id=\"tst_myListDetailView_exportBtn\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.exportList(vm.listModel)\"");

WriteLiteral(" ng-disabled=\"vm.listModel.wishListLineCollection.length === 0\"");

WriteLiteral(">[% translate \'Export\' %]</button>\r\n                <button");

WriteLiteral(" id=\"tst_myListDetailView_copyBtn\"");

WriteLiteral(" ng-if=\"vm.listSettings.allowMultipleWishLists\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.openCopyToPopup(vm.listModel)\"");

WriteLiteral(" ng-disabled=\"vm.listModel.wishListLineCollection.length === 0\"");

WriteLiteral(">[% translate \'Copy\' %]</button>\r\n                <button");

WriteLiteral(" id=\"tst_myListDetailView_shareBtn\"");

WriteLiteral(" ng-if=\"!vm.listModel.isSharedList && vm.listSettings.allowMultipleWishLists && vm.lis" +
"tSettings.allowListSharing\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.openSharePopup()\"");

WriteLiteral(">[% translate \'Share\' %]</button>\r\n                <button");

WriteLiteral(" id=\"tst_myListDetailView_deleteBtn\"");

WriteLiteral(" ng-if=\"!vm.listModel.isSharedList\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.openDeletePopup(vm.listModel)\"");

WriteLiteral(">[% translate \'Delete\' %]</button>\r\n                <button");

WriteLiteral(" id=\"tst_myListDetailView_editBtn\"");

WriteLiteral(" ng-if=\"!vm.listModel.isSharedList\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.openCreatePopup(vm.listModel)\"");

WriteLiteral(">[% translate \'Edit\' %]</button>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"list-header\"");

WriteLiteral(">\r\n            <p");

WriteLiteral(" data-test-selector=\"tst_myListDetailView_description\"");

WriteLiteral(" ng-if=\"vm.listModel.description\"");

WriteLiteral(" class=\"list-description\"");

WriteLiteral(" ng-bind=\"vm.listModel.description\"");

WriteLiteral("></p>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"medium-12 columns\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" ng-if=\"vm.listModel.updatedOn\"");

WriteLiteral(" class=\"item-updated\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" ng-if=\"vm.listModel.updatedOn\"");

WriteLiteral(">[% translate \'Updated\' %]</span>\r\n                        <span");

WriteLiteral(" data-test-selector=\"tst_myListDetailView_updatedOnDate\"");

WriteLiteral(" ng-bind=\"vm.listModel.updatedOn | date:\'M/d/yyyy\'\"");

WriteLiteral("></span>\r\n                        <span");

WriteLiteral(" ng-if=\"vm.listModel.updatedByDisplayName\"");

WriteLiteral(">[% translate \'by\' %]</span>\r\n                        <span");

WriteLiteral(" data-test-selector=\"tst_myListDetailView_username\"");

WriteLiteral(" ng-bind=\"vm.listModel.updatedByDisplayName\"");

WriteLiteral("></span>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"item-share-list\"");

WriteLiteral(">\r\n                        <braretia-shared-list");

WriteLiteral(" list=\"vm.listModel\"");

WriteLiteral(" session=\"vm.session\"");

WriteLiteral(" list-settings=\"vm.listSettings\"");

WriteLiteral(" show-no-permissions-tooltip=\"true\"");

WriteLiteral("></braretia-shared-list>\r\n                    </div>\r\n                </div>\r\n        " +
"    </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"row list-info\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"medium-7 columns item-summary\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"item-summary-count\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral(" id=\"tst_myListDetailView_itemCount\"");

WriteLiteral(">x</span> [% translate \'items\' %]</span>\r\n        <span");

WriteLiteral(" class=\"item-list-total\"");

WriteLiteral(" ng-if=\"vm.listModel.wishListLineCollection.length > 0 && !vm.failedToGetRealTimePri" +
"ces && vm.pagination.numberOfPages === 1\"");

WriteLiteral(">[% translate \'List Total\' %]: <span");

WriteLiteral(" ng-bind=\"vm.listTotal | currency: vm.currencySymbol\"");

WriteLiteral(">$0,000.00</span></span>\r\n\r\n        <div");

WriteLiteral(" class=\"items-filtering\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"search-btn\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"icon-search\"");

WriteLiteral("></i>\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" placeholder=\"[% translate \'Search list by keyword or item #\' %]\"");

WriteLiteral(" ng-model=\"vm.searchTerm\"");

WriteLiteral("/>\r\n                <i");

WriteLiteral(" class=\"icon-close\"");

WriteLiteral(" ng-show=\"vm.searchTerm\"");

WriteLiteral(" ng-click=\"vm.clearSearch()\"");

WriteLiteral("></i>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"medium-5 columns middle-btns\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" data-test-selector=\"tst_myListDetailView_addItems\"");

WriteLiteral(" ng-if=\"vm.listModel.allowEdit || !vm.listModel.isSharedList\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn tertiary hide-for-small\"");

WriteLiteral(" ng-click=\"vm.toggleAddToListSection()\"");

WriteLiteral(">[% translate \'Add Items\' %] <i");

WriteLiteral(" ng-class=\"{ \'icon-arw-up-3\': vm.isAddToListSectionVisible, \'icon-arw-down-3\': !v" +
"m.isAddToListSectionVisible }\"");

WriteLiteral("></i></button>\r\n        <button");

WriteLiteral(" id=\"tst_myListDetailView_addListToCartBtn\"");

WriteLiteral(" ng-if=\"vm.listModel.wishListLineCollection.length > 0\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.addAllToCart(vm.listModel)\"");

WriteLiteral("\r\n                        ng-disabled=\"!vm.allQtysIsValid() || !vm.listModel.canAddToCart || vm.inProgress " +
"|| vm.$window.isUpdatingCart\"");

WriteLiteral(">\r\n                    [% translate \'Add List To Cart\' %]\r\n                </button>" +
"\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"add-item-to-list hide-for-small\"");

WriteLiteral(" ng-show=\"vm.isAddToListSectionVisible\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"qo-search\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"qo-search-input\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"icon-wrapper\"");

WriteLiteral(">\r\n                                <i");

WriteLiteral(" class=\"icon-search\"");

WriteLiteral("></i>\r\n                            </div>\r\n                            <input");

WriteLiteral(" id=\"qo-search-view\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"textfield\"");

WriteLiteral(" ng-init=\"vm.autocompleteOptions.placeholder = \'[% translate \'Search by keyword or ite" +
"m #\' EscapeSingleQuotes %]\'\"");

WriteLiteral(" class=\"qo-searchbox\"");

WriteLiteral("\r\n                                   kendo-auto-complete");

WriteLiteral(" k-options=\"vm.autocompleteOptions\"");

WriteLiteral(" ng-model=\"vm.addingSearchTerm\"");

WriteLiteral(" ng-change=\"vm.addingSearchTermChanged()\"");

WriteLiteral(" braretia-enter=\"vm.onEnterKeyPressedInAutocomplete()\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" id=\"errorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-show=\"vm.errorMessage\"");

WriteLiteral(">{{vm.errorMessage}}</span>\r\n                            <span");

WriteLiteral(" id=\"successMessage\"");

WriteLiteral(" class=\"success-message\"");

WriteLiteral(" ng-show=\"vm.successMessage\"");

WriteLiteral(">{{vm.successMessage}}</span>\r\n                        </p>\r\n                    </div>" +
"\r\n                    <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                        <label>[% translate \'QTY\' %]</label>\r\n                    " +
"    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.itemToAdd.qtyOrdered\"");

WriteLiteral(" ng-init=\"vm.itemToAdd.qtyOrdered = vm.itemToAdd.minimumOrderQty || 1\"");

WriteLiteral(" class=\"qty numerictextbox\"");

WriteLiteral(" />\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"um medium-3 row\"");

WriteLiteral(">\r\n                        <label>[% translate \'U/M\' %]</label>\r\n                   " +
"     <braretia-unit-of-measure-select-list");

WriteLiteral(" ng-show=\"vm.itemToAdd.productUnitOfMeasures.length > 0\"");

WriteLiteral(" product=\"vm.itemToAdd\"");

WriteLiteral(" alternate-units-of-measure=\"{{vm.productSettings.alternateUnitsOfMeasure}}\"");

WriteLiteral("\r\n                                                 display-pack=\"false\"");

WriteLiteral(">\r\n                </braretia-unit-of-measure-select-list>\r\n                        <div" +
"");

WriteLiteral(" class=\"small-8 columns\"");

WriteLiteral(" ng-hide=\"vm.itemToAdd.productUnitOfMeasures.length > 1 && vm.productSettings.alternat" +
"eUnitsOfMeasure\"");

WriteLiteral(">\r\n                            <select");

WriteLiteral(" ng-model=\"vm.itemToAdd.selectedUnitOfMeasure\"");

WriteLiteral(">\r\n                                <option");

WriteLiteral(" ng-if=\"vm.itemToAdd.productUnitOfMeasures.length === 1\"");

WriteLiteral(" value=\"{{vm.itemToAdd.productUnitOfMeasures[0].unitOfMeasure}}\"");

WriteLiteral(" selected=\"selected\"");

WriteLiteral(">\r\n                                    {{::vm.getUomDisplayValue(vm.itemToAdd.productUn" +
"itOfMeasures[0])}}\r\n                                </option>\r\n                            </select" +
">\r\n                        </div>\r\n                    </div>\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-disabled=\"vm.itemToAdd.qtyOrdered == 0 || !vm.itemToAdd.qtyOrdered || vm.isAddingT" +
"oList || vm.$window.isUpdatingCart\"");

WriteLiteral(" ng-click=\"vm.addProductToList(vm.itemToAdd)\"");

WriteLiteral(">[% translate \'Add To List\' %]</button>\r\n                </div>\r\n                <div" +
"");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" ng-click=\"vm.openUploadListPopup(vm.listModel)\"");

WriteLiteral(">[% translate \'Upload Items\' %]</a>\r\n                    <div");

WriteLiteral(" class=\"hover-tooltip-wrapper\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" data-dropdown=\"qtip-upload-to-list\"");

WriteLiteral(" class=\"icon-help hover-tooltip\"");

WriteLiteral("></i>\r\n                        <span");

WriteLiteral(" id=\"qtip-upload-to-list\"");

WriteLiteral(" class=\"f-dropdown content hover-tooltip-content\"");

WriteLiteral(" data-dropdown-content>\r\n                            <span>[% siteMessage \'Lists_U" +
"ploadLinkTooltip\' %]</span>\r\n                        </span>\r\n                    </div>" +
"\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" data-test-selector=\"tst_myListDetailView_noResultsMessage\"");

WriteLiteral(" ng-if=\"!vm.inProgress && vm.listModel.wishListLineCollection.length === 0\"");

WriteLiteral(" class=\"row no-results\"");

WriteLiteral(">\r\n            [% siteMessage \'Lists_NoItemsInList\' %]\r\n        </div>\r\n<div");

WriteLiteral(" ng-if=\"vm.listModel.wishListLineCollection.length > 0\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"row multi-actions-block\"");

WriteLiteral(" ng-class=\"{ \'needs-border\': !vm.canReorderList() }\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"medium-5 columns items-multi-actions hide-for-small\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"select_all\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-click=\"vm.selectAll()\"");

WriteLiteral(" ng-checked=\"vm.isAllSelected()\"");

WriteLiteral(" data-test-selector=\"tst_myListDetailView_topSelectAll\"");

WriteLiteral(" />\r\n                    <label");

WriteLiteral(" for=\"select_all\"");

WriteLiteral(">[% translate \'Select All\' %]</label>\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" ng-disabled=\"!vm.canPutAnySelectedToCart || vm.isAddingToList || vm.$window.isUpdati" +
"ngCart\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.addSelectedToCart()\"");

WriteLiteral(">[% translate \'Add To Cart\' %]</button>\r\n                    <button");

WriteLiteral(" id=\"tst_myListDetailView_deleteItemBtn\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" ng-if=\"vm.listModel.allowEdit || !vm.listModel.isSharedList\"");

WriteLiteral(" ng-click=\"vm.deleteSelectedItems()\"");

WriteLiteral(" data-reveal-id=\"popup-delete-item\"");

WriteLiteral("\r\n                            ng-disabled=\"vm.checkedItemsCount === 0 || vm.isAddingToList || vm.$window.isUpdating" +
"Cart\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" data-test-selector=\"tst_myListDetailView_topDeleteItemBtn\"");

WriteLiteral(">\r\n                        [% translate \'Delete\' %]\r\n                    </button>\r\n" +
"                </div>\r\n        <div");

WriteLiteral(" class=\"medium-7 columns items-search-sort\"");

WriteLiteral(">\r\n            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getListLines()\"");

WriteLiteral(" can-edit-sort-order=\"vm.canChangeSortOrder()\"");

WriteLiteral(" is-sorting-mode=\"vm.isSortingMode\"");

WriteLiteral("></braretia-pager>\r\n                        </div>\r\n                    </div>\r\n    " +
"<div");

WriteLiteral(" class=\"row drag-instruction\"");

WriteLiteral(" ng-show=\"vm.canReorderList()\"");

WriteLiteral(">[% translate \'Click\' %] <i");

WriteLiteral(" class=\"icon-sort-order\"");

WriteLiteral("></i> [% translate \'and drag items to change their position in the list.\' %]</div>\r\n" +
"    <div");

WriteLiteral(" class=\"sort-parent-container\"");

WriteLiteral(">\r\n        <ul");

WriteLiteral(" class=\"row item-list cart-items\"");

WriteLiteral(" ui-sortable=\"vm.sortableOptions\"");

WriteLiteral(" ng-model=\"vm.listModel.wishListLineCollection\"");

WriteLiteral(">\r\n            <li");

WriteLiteral(" class=\"row item-block checkout-item braretia-productContainer\"");

WriteLiteral(" ng-repeat=\"wishListLine in vm.listModel.wishListLineCollection track by wishListLin" +
"e.id\"");

WriteLiteral(" id=\"tst_wishList_{{::wishListLine.productId}}_{{wishListLine.unitOfMeasure}}\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" ng-if=\"vm.isRestricted(wishListLine) || vm.isDiscontinued(wishListLine)\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"notification-item\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" ng-bind=\"wishListLine.shortDescription\"");

WriteLiteral("/>\r\n                    </div>\r\n                        <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"item-num-sku\"");

WriteLiteral(" ng-bind=\"wishListLine.erpNumber\"");

WriteLiteral("></span>\r\n                            <span");

WriteLiteral(" ng-if=\"wishListLine.manufacturerItem\"");

WriteLiteral(" class=\"item-num-mfg\"");

WriteLiteral(">[% translate \'MFG #\' %]: {{wishListLine.manufacturerItem}}</span>\r\n                " +
"            <span");

WriteLiteral(" class=\"item-num-my\"");

WriteLiteral(" ng-if=\"wishListLine.customerName\"");

WriteLiteral(">[% translate \'My Part #\' %]:{{ wishListLine.customerName }}</span>\r\n               " +
" </div>\r\n                        <span");

WriteLiteral(" ng-if=\"vm.isRestricted(wishListLine)\"");

WriteLiteral(" id=\"tst_myListDetailView_{{wishListLine.productId}}_restricted\"");

WriteLiteral(">\r\n                            [% siteMessage \'Lists_Item_Not_Displayed_Due_To_Restric" +
"tions\' %]\r\n                        </span>\r\n                        <span");

WriteLiteral(" ng-if=\"vm.isDiscontinued(wishListLine)\"");

WriteLiteral(" id=\"tst_myListDetailView_{{wishListLine.productId}}_discontinued\"");

WriteLiteral(">\r\n                            [% siteMessage \'Lists_Item_Not_Displayed_Due_To_Discontin" +
"ued\' %]\r\n                        </span>\r\n                        <span");

WriteLiteral(" ng-if=\"!vm.listModel.isSharedList\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" id=\"tst_myListDetailView_{{wishListLine.productId}}_removeUnavailableProduct\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"vm.deleteLine(wishListLine)\"");

WriteLiteral(">[% translate \'Remove item\' %]</a> [% translate \'from the list\' %]?\r\n              " +
"          </span>\r\n            </div>\r\n                </div>\r\n                <div");

WriteLiteral(" ng-if=\"!vm.isRestricted(wishListLine) && !vm.isDiscontinued(wishListLine)\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"columns item-controls hide-for-small\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" class=\"item-select\"");

WriteLiteral(" ng-click=\"vm.checkProduct(wishListLine.id)\"");

WriteLiteral(" ng-checked=\"vm.isProductChecked(wishListLine.id)\"");

WriteLiteral(" />\r\n                        <i");

WriteLiteral(" class=\"icon-sort-order handle\"");

WriteLiteral(" ng-show=\"vm.canReorderList()\"");

WriteLiteral("></i>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"columns item-sort-order-container hide-for-small\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-show=\"vm.allowedChangeSortOrder()\"");

WriteLiteral(">\r\n                            <label>[% translate \'Sort order\' %]</label>\r\n       " +
"                     <input");

WriteLiteral(" class=\"numerictextbox\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"wishListLine.sortOrder\"");

WriteLiteral(" ng-keypress=\"vm.sortOrderKeyPress($event,wishListLine)\"");

WriteLiteral(" ng-change=\"vm.sortOrderUpdated(wishListLine)\"");

WriteLiteral(" ng-model-options=\"{ updateOn: \'blur\' }\"");

WriteLiteral("/>\r\n                        </div>\r\n                    </div>\r\n                  " +
"  <div");

WriteLiteral(" class=\"columns item-image-block\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"item-image\"");

WriteLiteral(">\r\n                                <braretia-product-thumb");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral("></braretia-product-thumb>\r\n                            </div>\r\n                          " +
"  <div");

WriteLiteral(" class=\"item-controls show-for-small\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"icon-sort-order handle\"");

WriteLiteral(" ng-show=\"vm.canReorderList()\"");

WriteLiteral("></i>\r\n                            </div>\r\n                        </div>\r\n            " +
"        <div");

WriteLiteral(" class=\"columns item-details\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"details-block\"");

WriteLiteral(">\r\n                                <braretia-product-brand");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral("></braretia-product-brand>\r\n                                <braretia-product-name");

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

WriteLiteral("></braretia-availability-message>\r\n                                </div>\r\n              " +
"              </div>\r\n                            <div");

WriteLiteral(" class=\"hide-for-small\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"item-notes\"");

WriteLiteral(" ng-if=\"wishListLine.notes\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"icon-notes\"");

WriteLiteral("></i>\r\n                                    <span");

WriteLiteral(" ng-bind=\"wishListLine.notes\"");

WriteLiteral("></span>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"item-bottom-actions\"");

WriteLiteral(">\r\n                                    <a");

WriteLiteral(" ng-if=\"(vm.listModel.allowEdit || !vm.listModel.isSharedList)\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" data-reveal-id=\"popup-delete-item\"");

WriteLiteral(" ng-click=\"vm.setListItem(wishListLine)\"");

WriteLiteral(">[% translate \'Delete\' %]</a>\r\n                                    <a");

WriteLiteral(" ng-if=\"(vm.listModel.allowEdit || !vm.listModel.isSharedList) && !wishListLine.not" +
"es\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" data-reveal-id=\"popup-line-note\"");

WriteLiteral(" ng-click=\"vm.setListItem(wishListLine)\"");

WriteLiteral(">[% translate \'Add Note\' %]</a>\r\n                                    <a");

WriteLiteral(" ng-if=\"(vm.listModel.allowEdit || !vm.listModel.isSharedList) && wishListLine.notes" +
"\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" data-reveal-id=\"popup-line-note\"");

WriteLiteral(" ng-click=\"vm.setListItem(wishListLine)\"");

WriteLiteral(">[% translate \'Edit Note\' %]</a>\r\n                                    <span");

WriteLiteral(" class=\"item-added\"");

WriteLiteral(">\r\n                                        <span>[% translate \'Added\' %]</span>\r\n    " +
"                                    <span");

WriteLiteral(" ng-bind=\"wishListLine.createdOn | date:\'M/d/yyyy\'\"");

WriteLiteral(">8/22/17</span>\r\n                                        <span");

WriteLiteral(" ng-if=\"wishListLine.isSharedLine && wishListLine.createdByDisplayName\"");

WriteLiteral(">\r\n                                            [% translate \'by\' %] <span");

WriteLiteral(" ng-bind=\"wishListLine.createdByDisplayName\"");

WriteLiteral(">Name</span>\r\n                                        </span>\r\n                         " +
"           </span>\r\n                                </div>\r\n                            </div" +
">\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"columns item-sort-order-container show-for-small\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-show=\"vm.allowedChangeSortOrder()\"");

WriteLiteral(" >\r\n                            <label>[% translate \'Sort order\' %]</label>\r\n        " +
"                    <input");

WriteLiteral(" class=\"numerictextbox\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"wishListLine.sortOrder\"");

WriteLiteral(" ng-keypress=\"vm.sortOrderKeyPress($event,wishListLine)\"");

WriteLiteral(" ng-change=\"vm.sortOrderUpdated(wishListLine)\"");

WriteLiteral(" ng-model-options=\"{ updateOn: \'blur\' }\"");

WriteLiteral("/>\r\n                        </div>\r\n                    </div>\r\n                    " +
"<div");

WriteLiteral(" class=\"columns item-pricing-and-actions\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"item-pricing\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" ng-show=\"wishListLine.canShowPrice && !vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                    <braretia-product-price");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral("></braretia-product-price>\r\n                                    <span");

WriteLiteral(" class=\"selected-uom\"");

WriteLiteral(" ng-if=\"wishListLine.unitOfMeasureDescription || wishListLine.unitOfMeasureDisplay\"");

WriteLiteral(">/ {{wishListLine.unitOfMeasureDescription || wishListLine.unitOfMeasureDisplay}}</sp" +
"an>\r\n                                    <braretia-product-price-saving");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral(" currency-symbol=\"wishListLine.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                                    <div");

WriteLiteral(" class=\"quantity-pricing\"");

WriteLiteral(" ng-if=\"!wishListLine.quoteRequired\"");

WriteLiteral(">\r\n                                        <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"wishListLine.id\"");

WriteLiteral(" break-prices=\"wishListLine.pricing.unitRegularBreakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                                    </div>\r\n        " +
"                        </div>\r\n                                <div");

WriteLiteral(" ng-if=\"wishListLine.canShowPrice && vm.failedToGetRealTimePrices\"");

WriteLiteral(">\r\n                                    <div>[% siteMessage \'RealTimePricing_PriceLoadFa" +
"iled\' %]</div>\r\n                                </div>\r\n                         " +
"       <div");

WriteLiteral(" class=\"product-info\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"um-pack\"");

WriteLiteral(" ng-if=\"wishListLine.productUnitOfMeasures.length > 1 && vm.productSettings.alterna" +
"teUnitsOfMeasure\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"um\"");

WriteLiteral(">\r\n                                            <label>[% translate \'U/M\' %]:</label>\r\n       " +
"                                     <braretia-unit-of-measure-select-list");

WriteLiteral(" product=\"wishListLine\"");

WriteLiteral(" alternate-units-of-measure=\"{{vm.productSettings.alternateUnitsOfMeasure}}\"");

WriteLiteral(" read-only=\"{{ !vm.listModel.allowEdit && vm.listModel.isSharedList }}\"");

WriteLiteral("\r\n                                                                         display-pack=\"fal" +
"se\"");

WriteLiteral(" change-unit-of-measure=\"vm.changeUnitOfMeasure(wishListLine)\"");

WriteLiteral(">\r\n                                        </braretia-unit-of-measure-select-list>\r\n        " +
"                                </div>\r\n                                    </div>\r\n               " +
"                 </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"item-actions-block\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"add-to-cart-block\"");

WriteLiteral(">\r\n                                    <div>\r\n                                       " +
" <div");

WriteLiteral(" class=\"action\"");

WriteLiteral(" ng-if=\"wishListLine.canAddToCart\"");

WriteLiteral(">\r\n                                            <button");

WriteLiteral(" class=\"btn primary btn-add-cart\"");

WriteLiteral(" ng-click=\"vm.addLineToCart(wishListLine)\"");

WriteLiteral(" ng-disabled=\"!wishListLine.qtyOrdered || wishListLine.qtyOrdered == 0 || vm.isAddingT" +
"oList || vm.$window.isUpdatingCart\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</button>\r\n                                        </d" +
"iv>\r\n                                        <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(" ng-if=\"wishListLine.canEnterQuantity\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"numerictextbox qty tst_wishListLine_qty\"");

WriteLiteral(" ng-model=\"wishListLine.qtyOrdered\"");

WriteLiteral(" ng-keypress=\"vm.quantityKeyPress(wishListLine,$event)\"");

WriteLiteral(" ng-change=\"vm.quantityUpdated(wishListLine)\"");

WriteLiteral(" ng-model-options=\"{ updateOn: \'blur\' }\"");

WriteLiteral(" />\r\n                                        </div>\r\n                                   " +
" </div>\r\n                                    <div");

WriteLiteral(" ng-if=\"(!vm.listModel.isSharedList || vm.listModel.allowEdit)\"");

WriteLiteral(" class=\"update-qty-link\"");

WriteLiteral(">\r\n                                        <a");

WriteLiteral(" ng-if=\"vm.changedSharedListLinesQtys[wishListLine.id.toString()]\"");

WriteLiteral(" ng-click=\"vm.updateSavedQuantities()\"");

WriteLiteral(" href=\"#\"");

WriteLiteral("><i");

WriteLiteral(" class=\"icon-update\"");

WriteLiteral("></i>[% translate \'Update saved QTY\' %]</a>\r\n                                      " +
"  <span");

WriteLiteral(" ng-if=\"vm.listLinesWithUpdatedQty[wishListLine.id.toString()] && !vm.changedShare" +
"dListLinesQtys[wishListLine.id.toString()] && !vm.inProgress\"");

WriteLiteral("><i");

WriteLiteral(" class=\"icon-check\"");

WriteLiteral("></i>[% translate \'QTY updated\' %]</span>\r\n                                    </div" +
">\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"show-for-small\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"item-notes\"");

WriteLiteral(" ng-if=\"wishListLine.notes\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"icon-notes\"");

WriteLiteral("></i>\r\n                                        <span");

WriteLiteral(" ng-bind=\"wishListLine.notes\"");

WriteLiteral("></span>\r\n                                    </div>\r\n                                    <div" +
"");

WriteLiteral(" class=\"item-bottom-actions\"");

WriteLiteral(">\r\n                                        <a");

WriteLiteral(" ng-if=\"(vm.listModel.allowEdit || !vm.listModel.isSharedList)\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" data-reveal-id=\"popup-delete-item\"");

WriteLiteral(" ng-click=\"vm.setListItem(wishListLine)\"");

WriteLiteral(">[% translate \'Delete\' %]</a>\r\n                                        <a");

WriteLiteral(" ng-if=\"(vm.listModel.allowEdit || !vm.listModel.isSharedList) && !wishListLine.not" +
"es\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" data-reveal-id=\"popup-line-note\"");

WriteLiteral(" ng-click=\"vm.setListItem(wishListLine)\"");

WriteLiteral(">[% translate \'Add Note\' %]</a>\r\n                                        <a");

WriteLiteral(" ng-if=\"(vm.listModel.allowEdit || !vm.listModel.isSharedList) && wishListLine.notes" +
"\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" data-reveal-id=\"popup-line-note\"");

WriteLiteral(" ng-click=\"vm.setListItem(wishListLine)\"");

WriteLiteral(">[% translate \'Edit Note\' %]</a>\r\n                                        <span");

WriteLiteral(" class=\"item-added\"");

WriteLiteral(">\r\n                                            <span>[% translate \'Added\' %]</span>\r\n " +
"                                           <span");

WriteLiteral(" ng-bind=\"wishListLine.createdOn | date:\'M/d/yyyy\'\"");

WriteLiteral(">8/22/17</span>\r\n                                            <span");

WriteLiteral(" ng-if=\"wishListLine.isSharedLine && wishListLine.createdByDisplayName\"");

WriteLiteral(">\r\n                                                [% translate \'by\' %] <span");

WriteLiteral(" ng-bind=\"wishListLine.createdByDisplayName\"");

WriteLiteral(">Name</span>\r\n                                            </span>\r\n                     " +
"                   </span>\r\n                                    </div>\r\n                   " +
"             </div>\r\n                            </div>\r\n                        </div>\r\n        " +
"        </div>\r\n                    </li>\r\n                    <li");

WriteLiteral(" ng-if=\"filteredLines.length === 0\"");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(">[% siteMessage \'Lists_NoResultsMessage\' %]</li>\r\n                </ul>\r\n            </div>" +
"\r\n\r\n    <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getListLines()\"");

WriteLiteral("></braretia-pager>\r\n            <div");

WriteLiteral(" ng-if=\"vm.listModel.wishListLineCollection.length > 0\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row multi-actions-block\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-5 columns items-multi-actions hide-for-small\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" id=\"select_all\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-click=\"vm.selectAll()\"");

WriteLiteral(" ng-checked=\"vm.isAllSelected()\"");

WriteLiteral(" data-test-selector=\"tst_myListDetailView_bottomSelectAll\"");

WriteLiteral(" />\r\n                        <label");

WriteLiteral(" for=\"select_all\"");

WriteLiteral(">[% translate \'Select All\' %]</label>\r\n                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" ng-disabled=\"!vm.canPutAnySelectedToCart || vm.isAddingToList || vm.$window.isUpdati" +
"ngCart\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" ng-click=\"vm.addSelectedToCart()\"");

WriteLiteral(">[% translate \'Add To Cart\' %]</button>\r\n                        <button");

WriteLiteral(" id=\"tst_myListDetailView_deleteItemBtn\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" ng-if=\"vm.listModel.allowEdit || !vm.listModel.isSharedList\"");

WriteLiteral(" ng-click=\"vm.deleteSelectedItems()\"");

WriteLiteral(" data-reveal-id=\"popup-delete-item\"");

WriteLiteral("\r\n                                ng-disabled=\"vm.checkedItemsCount === 0 || vm.isAddingToList || vm.$window.isUpdating" +
"Cart\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" data-test-selector=\"tst_myListDetailView_bottomDeleteItemBtn\"");

WriteLiteral(">\r\n                            [% translate \'Delete\' %]\r\n                        </butto" +
"n>\r\n        </div>\r\n    </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <di" +
"v");

WriteLiteral(" ng-if=\"vm.getListErrorMessage\"");

WriteLiteral(" ng-bind=\"vm.getListErrorMessage\"");

WriteLiteral(" class=\"row no-results\"");

WriteLiteral("></div>\r\n    <div");

WriteLiteral(" ng-if=\"vm.inviteIsNotAvailable\"");

WriteLiteral(" class=\"row no-results\"");

WriteLiteral(">\r\n        [% siteMessage \'Lists_InviteIsNotAvailable\' %]\r\n    </div>\r\n    <div>\r\n   " +
"     <braretia-leave-list-popup");

WriteLiteral(" close-modal=\"vm.closeModal(selector)\"");

WriteLiteral(" leave-list=\"vm.leaveList(url)\"");

WriteLiteral(" redirect-to-url=\"[% urlForPage \'MyListsPage\' %]\"");

WriteLiteral("></braretia-leave-list-popup>" +
"\r\n        <div");

WriteLiteral(" id=\"popup-delete-item\"");

WriteLiteral(" class=\"reveal-modal popup-delete-item\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n            <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n                <h2>[% translate \'Delete Item\' %]</h2>\r\n                <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div>\r\n                                <p>[% translate" +
" \'Are you sure you want to delete this item\' %]?</p>\r\n                            </div>" +
"\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-delete-item\')\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                            <button");

WriteLiteral(" id=\"tst_deleteItemPopup_deleteBtn\"");

WriteLiteral(" ng-click=\"vm.deleteListItem()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Delete\' %]</button>\r\n                        </div>\r\n               " +
"     </div>\r\n                    <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <d" +
"iv");

WriteLiteral(" id=\"popup-line-note\"");

WriteLiteral(" class=\"reveal-modal popup-line-note\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n            <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n                <h2");

WriteLiteral(" ng-bind=\"vm.editNote ? \'[% translate \'Edit Note\' EscapeSingleQuotes %]\' : \'[% tr" +
"anslate \'Add Note\' EscapeSingleQuotes %]\'\"");

WriteLiteral("></h2>\r\n                <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n                    <form");

WriteLiteral(" name=\"vm.noteForm\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"row select-list\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"row create-note\"");

WriteLiteral(">\r\n                                <div>\r\n                                    <texta" +
"rea");

WriteLiteral(" ng-model=\"vm.listLineNote\"");

WriteLiteral(" braretia-limit-number-of-characters=\"300\"");

WriteLiteral(" name=\"listLineNote\"");

WriteLiteral(" ng-maxlength=\"300\"");

WriteLiteral(" maxlength=\"300\"");

WriteLiteral("></textarea>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"max-field-tooltip\"");

WriteLiteral(">\r\n                                    <braretia-characters-left-counter");

WriteLiteral(" form-element=\"vm.noteForm.listLineNote\"");

WriteLiteral(" field-model=\"vm.listLineNote\"");

WriteLiteral(" limit=\"300\"");

WriteLiteral("></braretia-characters-left-counter>\r\n                                    [% translate" +
" \'characters left\' %].\r\n                                </div>\r\n                     " +
"       </div>\r\n                            <div");

WriteLiteral(" id=\"error\"");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-show=\"vm.noteErrorMessage\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" ng-show=\"vm.noteErrorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-bind=\"vm.noteErrorMessage\"");

WriteLiteral("></span>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" ng-if=\"vm.editNote\"");

WriteLiteral(" ng-click=\"vm.deleteNote()\"");

WriteLiteral(" class=\"btn tertiary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Delete Note\' %]</button>\r\n                                <button");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-line-note\')\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                                <button");

WriteLiteral(" ng-click=\"vm.saveNote()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral("\r\n                                        ng-bind=\"vm.editNote ? \'[% translate \'Save\' EscapeSingleQuotes %]\' : \'[% translate \'Add Note\'" +
" EscapeSingleQuotes %]\'\"");

WriteLiteral("></button>\r\n                            </div>\r\n                        </div>\r\n     " +
"               </form>\r\n                    <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>" +
"\r\n    <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"messageConfigurableProduct\"");

WriteLiteral(" value=\"[% siteMessage \'ListUpload_CannotOrderConfigurable\' %]\"");

WriteLiteral(" />\r\n    <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"messageStyledProduct\"");

WriteLiteral(" value=\"[% siteMessage \'ListUpload_CannotOrderStyled\' %]\"");

WriteLiteral(" />\r\n    <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"alreadyInList\"");

WriteLiteral(" value=\"[% siteMessage \'Lists_Already_In_List\' %]\"");

WriteLiteral(" />\r\n    <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"messageAddedProduct\"");

WriteLiteral(" value=\"[% siteMessage \'Lists_Item_Was_Added\' %]\"");

WriteLiteral(" />\r\n    <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"messageEnterProductName\"");

WriteLiteral(" value=\"[% siteMessage \'Lists_Enter_Product_Name\' %]\"");

WriteLiteral(" />\r\n    <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" id=\"messageNotFound\"");

WriteLiteral(" value=\"[% siteMessage \'Product_NotFound\' %]\"");

WriteLiteral(" />\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-SharedList\"");

WriteLiteral(">\r\n    [% partialView \'List-SharedList\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-DeleteListPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-DeleteListPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-CreateListPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-CreateListPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-ShareListPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-ShareListPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-CopyToListPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-CopyToListPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-ShareDetailsPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-ShareDetailsPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-LeaveListPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-LeaveListPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-ManageSharingPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-ManageSharingPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-UploadToListPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-UploadToListPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-ScheduleReminderPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-ScheduleReminderPopup\' %]\r\n</script>");

        }
    }
}
#pragma warning restore 1591

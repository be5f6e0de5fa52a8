namespace ASP
{
    using RazorGenerator.Mvc;
    using System.CodeDom.Compiler;
    using System.Web.WebPages;
    
    
    [GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/MyListsView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_MyListsView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_MyListsView_Standard_cshtml()
        {
        }

#pragma warning disable 1591
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"MyListsController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" ng-init=\"vm.myListDetailUrl=\'[% urlForPage \'MyListDetailPage\' %]\';\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"row list-top-actions\"");

WriteLiteral(" ng-if=\"vm.listSettings.allowMultipleWishLists\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"medium-6 columns\"");

WriteLiteral("></div>\r\n        <div");

WriteLiteral(" class=\"medium-6 columns list-top-actions-sort\"");

WriteLiteral(">\r\n            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"list-search-filter\"");

WriteLiteral(" ng-model=\"vm.filter\"");

WriteLiteral(" ng-model-options=\"{ debounce: 500 }\"");

WriteLiteral(" ng-change=\"vm.getWishLists(true, true)\"\r\n                   placeholder=\"[% translate \'Search lists by name\' EscapeSingleQuotes %]\"");

WriteLiteral("/>\r\n            <span");

WriteLiteral(" ng-show=\"vm.wishListCount > 0\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"sort-label\"");

WriteLiteral(">[% translate \'Sort By\' %]</span>\r\n                <select");

WriteLiteral(" ng-model=\"vm.sort\"");

WriteLiteral(" ng-change=\"vm.changeSortBy()\"");

WriteLiteral(">\r\n                    <option");

WriteLiteral(" value=\"ModifiedOn DESC\"");

WriteLiteral(">[% translate \'Last Updated\' %]</option>\r\n                    <option");

WriteLiteral(" value=\"Name ASC\"");

WriteLiteral(">[% translate \'List Name: A-Z\' %]</option>\r\n                    <option");

WriteLiteral(" value=\"Name DESC\"");

WriteLiteral(">[% translate \'List Name: Z-A\' %]</option>\r\n                </select>\r\n            </span" +
">\r\n            <button");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" ng-click=\"vm.openCreatePopup()\"");

WriteLiteral(" data-test-selector=\"tst_myListsPage_createList\"");

WriteLiteral(">[% translate \'Create List\' %]</button>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" ng-if=\"vm.listSettings.allowMultipleWishLists && vm.wishListCount > 0\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">[% zone \'TopContent\' %]</div>\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getWishLists()\"");

WriteLiteral("></braretia-pager>\r\n        <ul");

WriteLiteral(" class=\"item-list\"");

WriteLiteral(">\r\n            <li");

WriteLiteral(" ng-repeat=\"wishList in vm.wishListCollection\"");

WriteLiteral(" class=\"row item-block\"");

WriteLiteral(" data-test-selector=\"tst_myListsPage_list_{{$index}}\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"medium-6 columns item-details\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"description-block\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" id=\"tst_wishListView_link_{{wishList.id}}\"");

WriteLiteral(" ng-href=\"{{::vm.myListDetailUrl}}?id={{::wishList.id}}\"");

WriteLiteral(" ng-bind=\"wishList.name\"");

WriteLiteral("></a>\r\n                        </div>\r\n                        <div");

WriteLiteral(" ng-if=\"wishList.description\"");

WriteLiteral(" class=\"item-desc\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" ng-bind=\"wishList.description\"");

WriteLiteral("></span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" ng-if=\"wishList.updatedOn || wishList.updatedByDisplayName\"");

WriteLiteral(" class=\"item-updated\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" ng-if=\"wishList.updatedOn\"");

WriteLiteral(">[% translate \'Updated\' %]</span>\r\n                            <span");

WriteLiteral(" ng-bind=\"wishList.updatedOn | date:\'M/d/yyyy\'\"");

WriteLiteral(" data-test-selector=\"tst_myListPage_updatedOnDate\"");

WriteLiteral("></span>\r\n                            <span");

WriteLiteral(" ng-if=\"wishList.updatedByDisplayName\"");

WriteLiteral(">[% translate \'by\' %]</span>\r\n                            <span");

WriteLiteral(" ng-bind=\"wishList.updatedByDisplayName\"");

WriteLiteral(" data-test-selector=\"tst_myListPage_updatedByUsername\"");

WriteLiteral("></span>\r\n                        </div>\r\n                    </div>\r\n                    " +
"<div");

WriteLiteral(" class=\"images-block\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"item-images\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" ng-repeat=\"line in wishList.wishListLineCollection | limitTo: 3\"");

WriteLiteral(" ng-href=\"{{line.productUri}}\"");

WriteLiteral(" title=\"{{line.shortDescription}}\"");

WriteLiteral(">\r\n                                <img");

WriteLiteral(" loading=\"lazy\"");

WriteLiteral(" ng-src=\"{{line.smallImagePath}}\"");

WriteLiteral(" alt=\"{{line.altText}}\"");

WriteLiteral(" />\r\n                            </a>\r\n                        </div>\r\n                  " +
"  </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"medium-3 columns item-shared\"");

WriteLiteral(">\r\n                    <braretia-shared-list");

WriteLiteral(" list=\"wishList\"");

WriteLiteral(" session=\"vm.session\"");

WriteLiteral(" list-settings=\"vm.listSettings\"");

WriteLiteral("></braretia-shared-list>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"medium-3 columns item-controls\"");

WriteLiteral(">\r\n                    <div>\r\n                        <button");

WriteLiteral(" class=\"btn primary btn-add-cart\"");

WriteLiteral(" ng-click=\"vm.addAllToCart(wishList)\"");

WriteLiteral(" ng-disabled=\"!wishList.canAddToCart || !wishList.wishListLinesCount > 0 || vm.inProgres" +
"s\"");

WriteLiteral(">[% translate \'Add List To Cart\' %]</button>\r\n                    </div>\r\n                 " +
"   <div>\r\n                        <a");

WriteLiteral(" ng-show=\"vm.listSettings.allowEditingOfWishLists && !wishList.isSharedList\"");

WriteLiteral(" ng-click=\"vm.openDeletePopup(wishList)\"");

WriteLiteral(">[% translate \'Delete List\' %]</a>\r\n                        <a");

WriteLiteral(" id=\"tst_wishListView_leaveLink_{{wishList.id}}\"");

WriteLiteral(" ng-show=\"vm.listSettings.allowEditingOfWishLists && wishList.isSharedList && !vm.isSharedB" +
"yCustomer(wishList)\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" data-reveal-id=\"popup-leave-list\"");

WriteLiteral(" ng-click=\"vm.setWishList(wishList)\"");

WriteLiteral(">[% translate \'Leave List\' %]</a>\r\n                    </div>\r\n                </div>\r\n     " +
"       </li>\r\n        </ul>\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" update-data=\"vm.getWishLists()\"");

WriteLiteral("></braretia-pager>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-if=\"vm.wishListCount === 0\"");

WriteLiteral(">\r\n        <h3>[% siteMessage \'Lists_NoListsFound\' %]</h3>\r\n    </div>\r\n    <div>\r\n      " +
"  <braretia-leave-list-popup");

WriteLiteral(" close-modal=\"vm.closeModal(selector)\"");

WriteLiteral(" leave-list=\"vm.leaveList(url)\"");

WriteLiteral("></braretia-leave-list-popup>\r\n    </div>\r\n</div>\r\n\r\n<script");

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

WriteLiteral(" id=\"/PartialViews/List-ShareDetailsPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-ShareDetailsPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-LeaveListPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-LeaveListPopup\' %]\r\n</script>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/List-ManageSharingPopup\"");

WriteLiteral(">\r\n    [% partialView \'List-ManageSharingPopup\' %]\r\n</script>");

        }
#pragma warning restore 1591
    }
}

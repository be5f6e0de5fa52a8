#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Plugins.EntityUtilities;
    using Jalnotec.Websites.WebFramework;
    using System.Web.WebPages;
    
    #line 1 "..\..\Directives\WishList\AddToWishlistPopup.cshtml"
    using Jalnotec.ContentLibrary.ContentDefinition;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Directives\WishList\AddToWishlistPopup.cshtml"
    using Jalnotec.ContentLibrary.Controllers;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Directives\WishList\AddToWishlistPopup.cshtml"
    using Jalnotec.DigitalCatalog.Helpers;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Directives\WishList\AddToWishlistPopup.cshtml"
    using Jalnotec.DigitalCatalog.Operations;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/WishList/AddToWishlistPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_WishList_AddToWishlistPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_WishList_AddToWishlistPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" id=\"popup-add-wishlist\"");

WriteLiteral(" class=\"reveal-modal popup-add-wishlist\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n        <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-if=\"(vm.isAuthenticated || vm.isRememberedUser) && !vm.isGuest\"");

WriteLiteral(">\r\n            <h2>[% translate \'Add to List\' %]</h2>\r\n            <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" id=\"error\"");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-show=\"vm.errorMessage || vm.showWishlistNameErrorMessage\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" id=\"tst_wishListPopup_errorMessage\"");

WriteLiteral(" ng-show=\"vm.errorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">{{vm.errorMessage}}</span>\r\n                    <span");

WriteLiteral(" id=\"tst_wishListPopup_enterListNameError\"");

WriteLiteral(" ng-show=\"vm.showWishlistNameErrorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">{{::\'[% siteMessage \'Lists_Enter_New_Wishlist_Name\' EscapeSingleQuotes %]\'}}</span>\r\n                </div>\r\n                <form");

WriteLiteral(" ng-show=\"vm.allowMultipleWishLists && !vm.addToWishlistCompleted\"");

WriteLiteral(" id=\"addToWishListForm\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row select-list\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"large-5 columns\"");

WriteLiteral(">\r\n                                <span>[% translate \'Select List\' %]</span>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"large-7 columns\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"wishlist-selector tst_wishlist_selector\"");

WriteLiteral(" id=\"selectWishList\"");

WriteLiteral(" name=\"selectedWishList\"");

WriteLiteral("\r\n                                       ng-init=\"vm.wishListOptionsPlaceholder = \'[% translate \'Search or select list\' EscapeSingleQuotes %]\'\"");

WriteLiteral(" ng-click=\"vm.totalWishListsCount && vm.openAutocomplete($event, \'#selectWishList\')\"");

WriteLiteral("\r\n                                       ng-model=\"vm.wishListSearch\"");

WriteLiteral(" kendo-auto-complete");

WriteLiteral(" k-options=\"vm.wishListOptions\"");

WriteLiteral(" ng-disabled=\"vm.newWishListName\"");

WriteLiteral(" />\r\n                                <span");

WriteLiteral(" class=\"icon-arw-down-5\"");

WriteLiteral(" ng-click=\"!vm.newWishListName && vm.totalWishListsCount && vm.openAutocomplete($eve" +
"nt, \'#selectWishList\')\"");

WriteLiteral("></span>\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"row thor\"");

WriteLiteral(">[% translate \'Or\' %]</div>\r\n                        <div");

WriteLiteral(" class=\"row create-list\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"large-5 columns\"");

WriteLiteral(">\r\n                                <span>[% translate \'Create a New List\' %]</span>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"large-7 columns\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" id=\"tst_wishListPopup_newWishListName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.newWishListName\"");

WriteLiteral(" ng-disabled=\"vm.selectedWishList\"");

WriteLiteral(" autofocus=\"autofocus\"");

WriteLiteral(">\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"row schedule-reminder\"");

WriteLiteral(" ng-if=\"vm.enableWishListReminders\"");

WriteLiteral(">\r\n                            <label>\r\n                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.scheduleReminderAfterAdd\"");

WriteLiteral("/>\r\n                                <span");

WriteLiteral(" ng-if=\"!vm.selectedWishList\"");

WriteLiteral(">[% siteMessage \'Lists_Schedule_Reminders\' %]</span>\r\n                                <spa" +
"n");

WriteLiteral(" ng-if=\"vm.selectedWishList\"");

WriteLiteral(">[% siteMessage \'Lists_Schedule_Or_Modify_Reminders\' %]</span>\r\n                            </" +
"label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" id=\"tst_wishListPopup_addToWishList\"");

WriteLiteral(" ng-click=\"vm.addToWishList()\"");

WriteLiteral(" class=\"btn primary btn-add-wishlist\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Add to List\' %]</button>\r\n                        </div>\r\n                    " +
"</div>\r\n                </form>\r\n                <div");

WriteLiteral(" id=\"tst_wishListPopup_message\"");

WriteLiteral(" ng-show=\"vm.addToWishlistCompleted || !vm.allowMultipleWishLists\"");

WriteLiteral(" class=\"row message\"");

WriteLiteral(">[% siteMessage \'Lists_ProductAdded\' %]</div>\r\n                <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-if=\"(!vm.isAuthenticated && !vm.isRememberedUser) || vm.isGuest\"");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n            <h4>[% translate \'Please Sign In\' %]</h4>\r\n            <p");

WriteLiteral(" id=\"tst_wishListPopup_requireSignIn\"");

WriteLiteral(">[% siteMessage \'Lists_Must_Sign_In\' %]</p>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <script");

WriteLiteral(" id=\"totalWishListCountTemplate\"");

WriteLiteral(" type=\"text/template\"");

WriteLiteral(">\r\n        <div class=\"k-header\" ng-show=\"vm.totalWishListsCount > vm.defaultPageSi" +
"ze\">\r\n            [% translate \'Showing 1-{0} of {1}\' %]\r\n        </div>\r\n    </script>\r\n" +
"</div>");

        }
    }
}
#pragma warning restore 1591

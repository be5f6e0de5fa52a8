namespace ASP
{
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
    using WebMatrix.Data;
    using WebGrease;
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/CopyToListPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_List_CopyToListPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_List_CopyToListPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-copy-list\"");

WriteLiteral(" class=\"reveal-modal popup-copy-list\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Copy\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-show=\"vm.errorMessage || vm.showListNameErrorMessage\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" ng-show=\"vm.errorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-bind=\"vm.errorMessage\"");

WriteLiteral("></span>\r\n                <span");

WriteLiteral(" ng-show=\"vm.showListNameErrorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">\r\n                    {{::\'[% siteMessage \'Lists_Enter_New_Wishlist_Name\' EscapeSingleQuotes %]\'}}\r\n                </span>\r\n            </div>\r\n            <form");

WriteLiteral(" ng-show=\"!vm.copyToListCompleted\"");

WriteLiteral(" id=\"copyToListForm\"");

WriteLiteral(">\r\n                <fieldset");

WriteLiteral(" ng-disabled=\"vm.copyInProgress\"");

WriteLiteral(">\r\n                    <p");

WriteLiteral(" class=\"copy-instructions\"");

WriteLiteral(">[% translate \'Copy items to a new or existing list.\' %]</p>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"large-4 columns copy-field-label\"");

WriteLiteral(">\r\n                            <span>[% translate \'Select List\' %]:</span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-8 columns\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"list-selector\"");

WriteLiteral(" id=\"selectList\"");

WriteLiteral(" name=\"selectedList\"");

WriteLiteral("\r\n                                   ng-init=\"vm.listOptionsPlaceholder = \'[% translate \'Search or select list\' EscapeSingleQuotes %]\'\"");

WriteLiteral(" ng-click=\"vm.totalListsCount && vm.openAutocomplete($event, \'#selectList\')\"");

WriteLiteral("\r\n                                   ng-model=\"vm.listSearch\"");

WriteLiteral(" kendo-auto-complete");

WriteLiteral(" k-options=\"vm.listOptions\"");

WriteLiteral(" ng-disabled=\"vm.newListName\"");

WriteLiteral(" />\r\n                            <span");

WriteLiteral(" class=\"icon-arw-down-5\"");

WriteLiteral(" ng-click=\"!vm.newListName && vm.totalListsCount && vm.openAutocomplete($event, \'#selectList\')\"");

WriteLiteral("></span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-4 columns copy-field-label\"");

WriteLiteral(">\r\n                            <span>[% translate \'New List Name\' %]:</span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-8 columns\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.newListName\"");

WriteLiteral(" ng-disabled=\"vm.selectedList\"");

WriteLiteral(" autofocus=\"autofocus\"");

WriteLiteral("/>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                            <button");

WriteLiteral(" id=\"tst_copyToListPopup_copyToList_btn\"");

WriteLiteral(" ng-click=\"vm.copyToList()\"");

WriteLiteral(" class=\"btn primary btn-copy-list\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Copy To List\' %]</button>\r\n                        </div>\r\n                    </div>\r\n                </fieldset>\r\n            </form>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"vm.copyToListCompleted\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" id=\"tst_copyToListPopup_message\"");

WriteLiteral(" class=\"message\"");

WriteLiteral(">\r\n                    [% translate \'Item(s) copied to\' %] \"<span");

WriteLiteral(" ng-bind=\"vm.listName\"");

WriteLiteral("></span>\".\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Close\' %]</button>\r\n                </div>\r\n            </div>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" id=\"totalListCountTemplate\"");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"k-header\"");

WriteLiteral(" ng-show=\"vm.totalListsCount > vm.defaultPageSize\"");

WriteLiteral(">\r\n            [% translate \'Showing 1-{0} of {1}\' %]\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

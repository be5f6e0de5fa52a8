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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/CreateListPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_List_CreateListPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_List_CreateListPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-create-list\"");

WriteLiteral(" class=\"reveal-modal popup-create-list\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" ng-bind=\"vm.list ? \'[% translate \'Edit Details\' EscapeSingleQuotes %]\' : \'[% translate \'Create List\' EscapeSingleQuotes %]\'\"");

WriteLiteral("></h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" name=\"vm.listForm\"");

WriteLiteral(" ng-submit=\"vm.list ? vm.updateWishList() : vm.createWishList()\"");

WriteLiteral(" novalidate>\r\n                <div");

WriteLiteral(" class=\"row select-list\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row create-list\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"is-required-field-tooltip\"");

WriteLiteral(">* [% translate \'is required\' %]</div>\r\n                        <div>\r\n                            <label>[% translate \'List Name\' %] *</label>\r\n                        </div>\r\n                        <div>\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"vm.listName\"");

WriteLiteral(" name=\"listName\"");

WriteLiteral(" class=\"list-name\"");

WriteLiteral(" data-test-selector=\"tst_createListPopUp_enterListName\"");

WriteLiteral(" placeholder=\"[% translate \'Enter list name\' %]\"");

WriteLiteral(" autofocus=\"autofocus\"");

WriteLiteral(" braretia-limit-number-of-characters=\"100\"");

WriteLiteral(" ng-maxlength=\"100\"");

WriteLiteral(" maxlength=\"100\"");

WriteLiteral(" required />\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"max-field-tooltip spacer-element\"");

WriteLiteral(">\r\n                            <braretia-characters-left-counter");

WriteLiteral(" form-element=\"vm.listForm.listName\"");

WriteLiteral(" field-model=\"vm.listName\"");

WriteLiteral(" limit=\"100\"");

WriteLiteral("></braretia-characters-left-counter>\r\n                            [% translate \'characters left\' %].\r\n                        </div>\r\n                        <div>\r\n                            <label>[% translate \'Description\' %]</label>\r\n                        </div>\r\n                        <div>\r\n                            <textarea");

WriteLiteral(" ng-model=\"vm.listDescription\"");

WriteLiteral(" braretia-limit-number-of-characters=\"300\"");

WriteLiteral(" name=\"listDescription\"");

WriteLiteral(" data-test-selector=\"tst_createListPopUp_description\"");

WriteLiteral(" ng-maxlength=\"300\"");

WriteLiteral(" maxlength=\"300\"");

WriteLiteral("></textarea>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"max-field-tooltip\"");

WriteLiteral(">\r\n                            <braretia-characters-left-counter");

WriteLiteral(" form-element=\"vm.listForm.listDescription\"");

WriteLiteral(" field-model=\"vm.listDescription\"");

WriteLiteral(" limit=\"300\"");

WriteLiteral(" data-test-selector=\"tst_createListPopUp_charactersLeft\"");

WriteLiteral("></braretia-characters-left-counter>\r\n                            [% translate \'characters left\' %].\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" id=\"error\"");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-show=\"vm.listForm.$submitted && (vm.errorMessage || vm.listForm.listName.$error.required || vm.listForm.listName.$error.maxlength)\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" ng-show=\"vm.errorMessage\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(" ng-bind=\"vm.errorMessage\"");

WriteLiteral("></span>\r\n                        <span");

WriteLiteral(" ng-show=\"vm.listForm.listName.$error.required\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">[% siteMessage \'Lists_List_Name_Required\' %]</span>\r\n                        <span");

WriteLiteral(" ng-show=\"vm.listForm.listName.$error.maxlength\"");

WriteLiteral(" class=\"field-validation-error\"");

WriteLiteral(">{{::\'[% siteMessage \'Lists_List_Name_Too_Long\' EscapeSingleQuotes %]\'.replace(\'{0}\', 255)}}</span>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                        <button");

WriteLiteral(" class=\"btn primary btn-add-wishlist\"");

WriteLiteral(" data-test-selector=\"tst_createListPopUp_createList\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" ng-bind=\"vm.list ? \'[% translate \'Save\' EscapeSingleQuotes %]\' : \'[% translate \'Create List\' EscapeSingleQuotes %]\'\"");

WriteLiteral("></button>\r\n                    </div>\r\n                </div>\r\n            </form>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

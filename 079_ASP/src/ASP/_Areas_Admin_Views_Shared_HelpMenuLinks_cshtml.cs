#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Shared/HelpMenuLinks.cshtml")]
    public class _Areas_Admin_Views_Shared_HelpMenuLinks_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Shared_HelpMenuLinks_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"helpMenuLinks\"");

WriteLiteral(">\r\n    <div class=\"help-links\">\r\n        <a class=\"button\" href=\"#\" zf-popup-t" +
"oggle=\"helpPopup\" is-popup-click-override ng-class=\"isActive ? \'is-active\' : " +
"\'\'\">\r\n            <i class=\"icon icon-help\"></i>\r\n        </a>\r\n        <zf-popup" +
" id=\"helpPopup\" class=\"help-menu popup help-links-popup\" pin-at=\"bottom right\" p" +
"in-to=\"top right\">\r\n            <h4 class=\"help-menu__title\" ng-show=\"helpLinksCt" +
"rl.links && helpLinksCtrl.links.length > 0\">Help Topics</h4>\r\n            <ul c" +
"lass=\"menu-action-list\">\r\n                <li ng-repeat=\"link in helpLinksCtrl.l" +
"inks\">\r\n                    <a class=\"menu-action-list__action\" ng-href=\"{{link.u" +
"rl}}\" target=\"_blank\">\r\n                        <i class=\"menu-action-list__icon " +
"menu-action-list__icon--large icon icon-chevron-right\"></i> <span class=\"menu-a" +
"ction-list__label\">{{link.name}}</span>\r\n                    </a>\r\n            " +
"    </li>\r\n                <li>\r\n                    <a class=\"menu-action-list" +
"__action\" href=\"https://support.example/hc/en-us\" target=\"_blank\">\r\n      " +
"                  <i class=\"menu-action-list__icon menu-action-list__icon--large" +
" icon icon-help\"></i> <span class=\"menu-action-list__label\">Help Center & Docu" +
"mentation</span>\r\n                    </a>\r\n                </li>\r\n            " +
"    <li>\r\n                    <a class=\"menu-action-list__action\" href=\"javascript" +
":void(0)\" ng-click=\"helpLinksCtrl.$scope.$parent.headerCtrl.navigateTo(\'/about" +
"\')\" zf-popup-toggle=\"helpPopup\">\r\n                        <i class=\"menu-actio" +
"n-list__icon menu-action-list__icon--large icon icon-info-wire\"></i> <span class" +
"=\"menu-action-list__label\">About Jalnotec Commerce</span>\r\n                    </" +
"a>\r\n                </li>\r\n            </ul>\r\n        </zf-popup>\r\n    </div>\r\n<" +
"/script>");

        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace ASP
{
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/SharedList.cshtml")]
    public class _Themes_Responsive_Views_Directives_List_SharedList_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_List_SharedList_cshtml()
        {
        }
        public override void Execute()
        {

            #line 1 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral("<div");

#line default
#line hidden
WriteLiteral(" data-test-selector=\"tst_sharedList_sharedStatus\"");

#line 2 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                               WriteLiteral(" ng-show=\"listSettings.allowMultipleWishLists && listSettings.allowListSharing\"");

#line default
#line hidden
WriteLiteral(">\r\n    <div");

#line 3 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" ng-if=\"list.isSharedList && list.sharedByDisplayName || list.shareOption !== \'Private\'\"");

#line default
#line hidden
WriteLiteral(">\r\n        <i");

#line 4 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" class=\"icon-users\"");

#line default
#line hidden
WriteLiteral("></i>\r\n        <span");

#line 5 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" ng-if=\"list.shareOption !== \'Private\' && !list.isSharedList\"");

#line default
#line hidden
WriteLiteral(">\r\n            <a");

#line 6 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" id=\"tst_sharedList_sharedWith_link_{{list.id}}\"");

#line default
#line hidden
WriteLiteral(" href=\"#\"");

#line 6 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                             WriteLiteral(" ng-click=\"vm.showManageSharing(list, session)\"");

#line default
#line hidden
WriteLiteral(">\r\n                [% translate \'Shared with\' %]\r\n                <span");

#line 8 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" id=\"tst_sharedList_wishListSharesCount_{{list.id}}\"");

#line default
#line hidden
WriteLiteral(" ng-bind=\"list.wishListSharesCount\"");

#line 8 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                                                                                   WriteLiteral("></span>\r\n                [% translate \'others\' %]\r\n            </a>\r\n        </span" +
">\r\n        <span");

#line 11 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" ng-if=\"list.isSharedList\"");

#line default
#line hidden
WriteLiteral(">\r\n            <span");

#line 12 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" ng-show=\"!vm.shareDetailsLinkIsVisible(list)\"");

#line default
#line hidden
WriteLiteral(">\r\n                [% translate \'Shared by\' %]\r\n                <span");

#line 14 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" ng-bind=\"list.sharedByDisplayName\"");

#line default
#line hidden
WriteLiteral("></span>\r\n            </span>\r\n            <a");

#line 16 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" id=\"tst_sharedList_sharedBy_link_{{list.id}}\"");

#line default
#line hidden
WriteLiteral(" ng-show=\"vm.shareDetailsLinkIsVisible(list)\"");

#line default
#line hidden
WriteLiteral(" href=\"#\"");

#line 16 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                                                                    WriteLiteral(" ng-click=\"vm.showShareDetails(list)\"");

#line default
#line hidden
WriteLiteral(">\r\n                [% translate \'Shared by\' %]\r\n                <span");

#line 18 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" ng-bind=\"list.sharedByDisplayName\"");

#line default
#line hidden
WriteLiteral("></span>\r\n            </a>\r\n            <span");

#line 20 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" ng-if=\"showNoPermissionsTooltip && !list.allowEdit\"");

#line default
#line hidden
WriteLiteral(" class=\"hover-tooltip-wrapper\"");

#line 20 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                                                                     WriteLiteral(">\r\n                <i");

#line 21 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" data-dropdown=\"{{::(\'qtip-shared-list-\' + list.id)}}\"");

#line default
#line hidden
WriteLiteral(" class=\"icon-help hover-tooltip\"");

#line 21 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                                                                                                         WriteLiteral("></i>\r\n                <span");

#line 22 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" id=\"{{::(\'qtip-shared-list-\' + list.id)}}\"");

#line default
#line hidden
WriteLiteral(" class=\"f-dropdown content hover-tooltip-content\"");

#line 22 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                                                                                             WriteLiteral(" data-dropdown-content>\r\n                    <span>");

#line 23 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral("[% siteMessage \'Lists_Share_List_No_Permissions_Tooltip\' %]");

#line default
#line hidden
WriteLiteral("</span>\r\n                </span>\r\n            </span>\r\n        " +
    "</span>\r\n    </div>\r\n    <div");

#line 29 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" ng-if=\"!list.isSharedList && list.shareOption === \'Private\'\"");

#line default
#line hidden
WriteLiteral(" id=\"tst_sharedList_private_{{list.id}}\"");

#line 29 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                                                                         WriteLiteral(">\r\n        [% translate \'Private\' %]\r\n        <div");

#line 31 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" class=\"hover-tooltip-wrapper\"");

#line default
#line hidden
WriteLiteral(">\r\n            <i");

#line 32 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" data-dropdown=\"{{::(\'qtip-share-\' + list.id)}}\"");

#line default
#line hidden
WriteLiteral(" class=\"icon-help hover-tooltip\"");

#line 32 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                                                                                         WriteLiteral("></i>\r\n            <span");

#line 33 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" id=\"{{::(\'qtip-share-\' + list.id)}}\"");

#line default
#line hidden
WriteLiteral(" class=\"f-dropdown content hover-tooltip-content\"");

#line 33 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
                                                                                                                     WriteLiteral(" data-dropdown-content>\r\n                <span");

#line 34 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral(" class=\"title\"");

#line default
#line hidden
WriteLiteral(">[% translate \'Shared Lists\' %]</span>\r\n                <span>");

#line 35 "..\..\Themes\Responsive\Views\Directives\List\SharedList.cshtml"
WriteLiteral("[% siteMessage \'Lists_Share_List_Tooltip\' %]");

#line default
#line hidden
WriteLiteral("</span>\r\n            </span>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

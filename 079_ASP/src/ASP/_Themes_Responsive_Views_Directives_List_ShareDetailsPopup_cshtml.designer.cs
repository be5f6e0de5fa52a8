#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Themes\Responsive\Views\Directives\List\ShareDetailsPopup.cshtml"
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    #line 2 "..\..\Themes\Responsive\Views\Directives\List\ShareDetailsPopup.cshtml"
    
    #line default
    #line hidden
    using System.Collections.Generic;
    
    #line 3 "..\..\Themes\Responsive\Views\Directives\List\ShareDetailsPopup.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Themes\Responsive\Views\Directives\List\ShareDetailsPopup.cshtml"
    
    #line default
    #line hidden
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/ShareDetailsPopup.cshtml")]
    public partial class _Themes_Responsive_Views_Directives_List_ShareDetailsPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_List_ShareDetailsPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-share-details\"");

WriteLiteral(" class=\"reveal-modal popup-share-details\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Share Details\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(@">
                    <div>
                        <p>
                            <span class=""row-title"">[% translate 'List Owner' %]:</span>
                            <span ng-bind=""vm.list.sharedByDisplayName""></span>
                        </p>
                    </div>
                </div>
                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"vm.list.sharedUsers && vm.list.sharedUsers.length > 0\"");

WriteLiteral(">\r\n                    <div>\r\n                        <span");

WriteLiteral(" class=\"row-title\"");

WriteLiteral(">[% translate \'Shared with\' %]:</span>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"shared-users-list\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-repeat=\"user in vm.list.sharedUsers\"");

WriteLiteral(" ng-bind=\"user.displayName\"");

WriteLiteral("></div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-if=\"vm.isSharedByCustomer()\"");

WriteLiteral(">\r\n                    <p>[% translate \'Shared with all users on billing account.\' %]</p>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_shareDetailsPopup_leaveList_btn\"");

WriteLiteral(" data-reveal-id=\"popup-leave-list\"");

WriteLiteral(" ng-click=\"vm.broadcastList()\"");

WriteLiteral(" ng-if=\"vm.leaveListIsAllowed()\"");

WriteLiteral(" class=\"btn tertiary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Leave List\' %]</button>\r\n                    <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn primary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Close\' %]</button>\r\n                </div>\r\n            </div>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

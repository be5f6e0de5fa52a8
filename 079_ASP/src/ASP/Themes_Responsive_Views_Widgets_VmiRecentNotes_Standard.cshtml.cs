namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/VmiRecentNotes/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_VmiRecentNotes_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        #line hidden
        public _Themes_Responsive_Views_Widgets_VmiRecentNotes_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"VmiRecentNotesController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" class=\"vmi-recent-notes\"");

WriteLiteral(">\r\n    <section");

WriteLiteral(" class=\"accordion\"");

WriteLiteral(">\r\n        <div>\r\n            <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"accord-1\"");

WriteLiteral(" class=\"accord-check\"");

WriteLiteral(" checked=\"true\"");

WriteLiteral(" />\r\n            <label");

WriteLiteral(" for=\"accord-1\"");

WriteLiteral(" class=\"accord-head\"");

WriteLiteral(">[% translate \'Recent Notes\' %]</label>\r\n            <article");

WriteLiteral(" class=\"accord-content orders-content-block\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" ng-if=\"vm.orders.length == 0\"");

WriteLiteral(" class=\"order-row\"");

WriteLiteral(">\r\n                    <span>[% translate \'You have no notes.\' %]</span>\r\n             " +
"   </div>\r\n                <div");

WriteLiteral(" ng-if=\"vm.orders.length > 0\"");

WriteLiteral(" ng-repeat=\"order in vm.orders\"");

WriteLiteral(" class=\"order-row\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"vmi-location-name\"");

WriteLiteral(" ng-bind=\"order.vmiLocationName\"");

WriteLiteral("></div>\r\n                    <div>\r\n                        <a");

WriteLiteral(" ng-href=\"[% urlForPage \'VmiOrderDetailPage\' %]?orderNumber={{order.erpOrderNumber " +
"|| order.webOrderNumber}}&isVmiOrder=true\"");

WriteLiteral(">{{order.erpOrderNumber || order.webOrderNumber}}</a>\r\n                    </d" +
"iv>\r\n                    <div");

WriteLiteral(" ng-bind=\"order.notes\"");

WriteLiteral("></div>\r\n                    <div");

WriteLiteral(" ng-bind=\"order.orderDate | date:\'shortDate\'\"");

WriteLiteral("></div>\r\n                </div>\r\n            </article>\r\n        </div>\r\n    </s" +
"ection>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

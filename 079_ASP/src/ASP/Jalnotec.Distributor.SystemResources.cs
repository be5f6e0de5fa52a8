namespace ASP {
[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
[System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/VmiFastMoving/Standard.cshtml")]
public class _Themes_Responsive_Views_Widgets_VmiFastMoving_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
#line hidden

public _Themes_Responsive_Views_Widgets_VmiFastMoving_Standard_cshtml()
{
}

public override void Execute()
{
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"VmiFastMovingController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" class=\"vmi-fast-moving\"");

WriteLiteral(" ng-click=\"vm.goToReportingPage(\'[% urlForPage \'VmiReportingPage\' %]?metric=fastmoving\')" +
"\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"items-count\"");

WriteLiteral(" ng-bind=\"vm.count\"");

WriteLiteral("></div>\r\n    <div>\r\n        [% translate \'Fast Moving Items\' %]\r\n    </div>\r\n</div>" +
"");

}
}
}

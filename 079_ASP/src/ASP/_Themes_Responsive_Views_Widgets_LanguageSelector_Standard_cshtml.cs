namespace ASP
{
    using System.CodeDom.Compiler;
    using Jalnotec.WebFramework.Mvc;
    using System.Web.WebPages;
    
    
    [PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/LanguageSelector/Standard.cshtml")]
    [GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Widgets_LanguageSelector_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_LanguageSelector_Standard_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("<div");

            WriteLiteral(" ng-controller=\"LanguageController as vm\"");

            WriteLiteral(" class=\"widget-language-selector [[Model.CssClass]]\"");

            WriteLiteral(" ng-cloak>\r\n    <div");

            WriteLiteral(" ng-show=\"vm.languages.length > 1\"");

            WriteLiteral(">\r\n        <div");

            WriteLiteral(" ng-click=\"vm.openLanguagesMenu($event)\"");

            WriteLiteral(" class=\"sn-lang-selector\"");

            WriteLiteral(">\r\n            <a");

            WriteLiteral(" href=\"#\"");

            WriteLiteral(" class=\"lang-button\"");

            WriteLiteral(">\r\n                <img ng-cloak");

            WriteLiteral(" ng-if=\"::vm.session.language.imageFilePath\"");

            WriteLiteral(" ng-src=\"{{::vm.session.language.imageFilePath}}\"");

            WriteLiteral("\r\n                     alt=\"{{::vm.session.language.description}}\"");

            WriteLiteral("/>\r\n                <span");

            WriteLiteral(" ng-bind=\"::vm.session.language.description\"");

            WriteLiteral("></span>\r\n            </a>\r\n            <ul");

            WriteLiteral(" ng-if=\"vm.showLanguagesMenu\"");

            WriteLiteral(" class=\"languages-menu\"");

            WriteLiteral(">\r\n                <li");

            WriteLiteral(" ng-repeat=\"language in vm.languages\"");

            WriteLiteral(" ng-class=\"{\'lang-current\': language.id === vm.session.language.id}\"");

            WriteLiteral(">\r\n                    <a");

            WriteLiteral(" href=\"#\"");

            WriteLiteral(" ng-click=\"vm.setLanguage(language.id)\"");

            WriteLiteral(">\r\n                        <img ng-cloak");

            WriteLiteral(" ng-if=\"::language.imageFilePath\"");

            WriteLiteral(" ng-src=\"{{::language.imageFilePath}}\"");

            WriteLiteral(" alt=\"{{::language.description}}\"");

            WriteLiteral("/>\r\n                        <span");

            WriteLiteral(" ng-bind=\"::language.description\"");

            WriteLiteral("></span>\r\n                    </a>\r\n                </li>\r\n            </u" +
"l>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

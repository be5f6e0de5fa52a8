namespace ASP
{
    using Newtonsoft.Json;
    using System.Web.Optimization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Localization;
    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Common.Routing;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.SharedSettings;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Repositories.DbDefinitionExtensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Conditions.ConditionProperty;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Core.Translation;
    using Jalnotec.WebFramework.Mvc;
    using RazorGenerator.Mvc;
    using System.Web;
    using System.Web.WebPages;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/MediaLibrary/Media.cshtml")]
    public class _Areas_Admin_Views_MediaLibrary_Media_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_MediaLibrary_Media_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"mediaCkFinder\"");

WriteLiteral(" style=\"height: 100%\"");

WriteLiteral("></div>\r\n\r\n<script>\r\n    (function () {\r\n        const wrapper = angular.elem" +
"ent(\"#mediaCkFinder\");\r\n        let iframe, timeout;\r\n        \r\n        CKFinder.widget(\'m" +
"ediaCkFinder\', {\r\n            width: \'100%\',\r\n            height: wrapper.height() - 5,\r\n  " +
"          onInit: function (finder) {\r\n                finder.on(\'command:before\', functio" +
"n () {\r\n                    const injector = angular.element(\'#jalnotec-admin\').injector();" +
"\r\n                    if (typeof (injector) === \"undefined\") {\r\n                        thro" +
"w \"Unable to find the angular injector on #jalnotec-admin-app\";\r\n                    }\r\n     " +
"               injector.get(\'adminSessionService\').resetInactivityTimer();\r\n               " +
" });\r\n\r\n                iframe = wrapper.children(\"iframe\");\r\n                iframe.attr" +
"(\"name\", \"mediaCkFinder\");\r\n                iframe.height(wrapper.height() - 5);\r\n         " +
"   },\r\n            plugins: [\r\n                \"SearchFolder\"\r\n            ]\r\n        });\r" +
"\n        angular.element(window).on(\"resize\", function () {\r\n            clearTimeout(timeo" +
"ut);\r\n            timeout = setTimeout(function () {\r\n                if (!iframe) {\r\n     " +
"               iframe = wrapper.children(\"iframe\");\r\n                }\r\n                if" +
" (iframe) {\r\n                    iframe.height(wrapper.height() - 5);\r\n                }\r" +
"\n            }, 300);\r\n        });\r\n    })();\r\n</script>");

        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc.Extensions;

    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/DomainTransfer/Index.cshtml")]
    public class _Areas_ContentAdmin_Views_DomainTransfer_Index_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.DomainTransfer.DomainTransferViewModel>
    {
        public _Areas_ContentAdmin_Views_DomainTransfer_Index_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("\r\n");

Write(Html.Script(item => new HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<script>\r\n    $(function () {\r\n");

            string adminUrl = "";
            if (Model.IsEditorEnabled) {
                adminUrl += "/ContentAdmin/Shell?resetPersona=true";
            }
            if (!Model.QueryString.IsBlank()) {
                adminUrl += (adminUrl.Contains("?") ? "&" : "?") + Model.QueryString;
            }
            if (!Model.Hash.IsBlank()) {
                adminUrl += "#" + Model.Hash;
            }

WriteLiteralTo(__razor_template_writer, "\r\n\r\n        if (");

WriteTo(__razor_template_writer, Model.IsAccessTokenValid.ToString().ToLowerInvariant());

WriteLiteralTo(__razor_template_writer, ") {\r\n            localStorage.setItem(\"admin-accessToken\", \"");

WriteLiteralTo(__razor_template_writer, HttpUtility.JavaScriptStringEncode(Model.AccessToken));

WriteLiteralTo(__razor_template_writer, "\");\r\n        }\r\n\r\n        var redirectUrl = window.location.origin + \"");

WriteLiteralTo(__razor_template_writer, HttpUtility.JavaScriptStringEncode(adminUrl));

WriteLiteralTo(__razor_template_writer, "\";\r\n        window.location.href = redirectUrl.replace(/\\&amp\\;/g, \"&\");\r\n    });\r\n\r\n    </script>");

})));

}
    }
}
#pragma warning restore 1591

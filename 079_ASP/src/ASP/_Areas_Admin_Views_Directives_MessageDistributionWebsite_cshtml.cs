#pragma warning disable 1591
namespace ASP
{
    using Jalnotec.Admin.Extensions;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/MessageDistributionWebsite.cshtml")]
    public class _Areas_Admin_Views_Directives_MessageDistributionWebsite_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {

public _Areas_Admin_Views_Directives_MessageDistributionWebsite_cshtml()
{
}
public override void Execute()
{

WriteLiteral("\r\n<div>\r\n");


WriteLiteral("    ");

            
            #line 25 "..\..\Areas\Admin\Views\Directives\MessageDistributionWebsite.cshtml"
Write(Html.FormControl(
        item => new System.Web.WebPages.HelperResult(__razor_template_writer =>
    {
        
            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "<label>");

            
            #line 27 "..\..\Areas\Admin\Views\Directives\MessageDistributionWebsite.cshtml"
                    WriteTo(__razor_template_writer, TS.Invoke("Websites"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "</label>");

    }),
        item => new System.Web.WebPages.HelperResult(__razor_template_writer =>
    {
        
            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n    <select");

WriteLiteralTo(__razor_template_writer, " ng-model=\"entityDetailsCtrl.model.websiteId\"");

WriteLiteralTo(__razor_template_writer, ">\r\n        <option");

WriteLiteralTo(__razor_template_writer, " ng-repeat=\"website in entityDetailsCtrl.messageWebsites\"");

WriteLiteralTo(__razor_template_writer, " value=\"{{website.id}}\"");

WriteLiteralTo(__razor_template_writer, " ng-bind=\"website.name\"");

WriteLiteralTo(__razor_template_writer, "></option>\r\n    </select>\r\n    ");

    })
));

            
            #line default
            #line hidden
WriteLiteral("\r\n</div>");

        }
    }
}
#pragma warning restore 1591

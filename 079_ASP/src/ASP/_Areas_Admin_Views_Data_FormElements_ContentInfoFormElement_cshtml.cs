#pragma warning disable 1591

namespace ASP
{
    using System.Web.WebPages;
    using Jalnotec.Admin.Extensions;
    
    #line 1 "..\..\Areas\Admin\Views\Data\FormElements\ContentInfoFormElement.cshtml"

#line default
#line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/ContentInfoFormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_ContentInfoFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.ContentInfoFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_ContentInfoFormElement_cshtml()
        {
        }
        public override void Execute()
        {

            
            #line 3 "..\..\Areas\Admin\Views\Data\FormElements\ContentInfoFormElement.cshtml"
                 var name = TS("Name");
                var emailTemplate = TS("EmailTemplate");
                

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 6 "..\..\Areas\Admin\Views\Data\FormElements\ContentInfoFormElement.cshtml"
 if (Model.IsEditMode)
{

            
            #line default
            #line hidden
WriteLiteral("    <div>\r\n        <span>Content Info</span>\r\n    </div>\r\n");

            
            #line 9 "..\..\Areas\Admin\Views\Data\FormElements\ContentInfoFormElement.cshtml"
}
else
{

            
            #line default
            #line hidden
WriteLiteral("    <isa-content-info");

WriteLiteral(" model=\"entityDetailsCtrl.model\"");

WriteLiteral("></isa-content-info>\r\n");

WriteLiteral("    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"ContentInfoFormElement\"");

WriteLiteral(">\r\n        <div>\r\n            <div ng-show=\"vm.nameValue !== \'\'\" cl" +
"ass=\"grid-block\">\r\n");

WriteLiteral("        ");

            
            #line 13 "..\..\Areas\Admin\Views\Data\FormElements\ContentInfoFormElement.cshtml"
           Write(Html.FormControl(
                    item => new HelperResult(writer =>
                    {
                        WriteLiteralTo(writer, "<label>{{vm.nameLabel }}  ");
                        WriteTo(writer, name);
                        WriteLiteralTo(writer, "</label>");
                    }), item => new HelperResult(writer =>
                    {
                        WriteLiteralTo(writer, "<input");
                        WriteLiteralTo(writer, " type=\"text\"");
                        WriteLiteralTo(writer, " ng-model=\"vm.nameValue\"");
                        WriteLiteralTo(writer, " disabled />");
                    })));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n\r\n            <div ng-show=\"vm.additionalInfo !== \'\'" +
"\" class=\"grid-block\">\r\n");

WriteLiteral("                ");

            
            #line 22 "..\..\Areas\Admin\Views\Data\FormElements\ContentInfoFormElement.cshtml"
           Write(Html.FormControl(item => new HelperResult(writer =>
                {
                    WriteLiteralTo(writer, "<label>");
                    WriteTo(writer, TS("Additional Info"));
                    WriteLiteralTo(writer, "</label>");
                }), item => new HelperResult(writer =>
                {
                    WriteLiteralTo(writer, "<input");
                    WriteLiteralTo(writer, " type=\"text\"");
                    WriteLiteralTo(writer, " ng-model=\"vm.additionalInfo\"");
                    WriteLiteralTo(writer, " disabled />");
                })));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n\r\n            <div ng-show=\"vm.siteUrl !== \'\'\" class=\"" +
"grid-block\">\r\n");

WriteLiteral("                ");

            
            #line 31 "..\..\Areas\Admin\Views\Data\FormElements\ContentInfoFormElement.cshtml"
           Write(Html.FormControl(item => new HelperResult(writer =>
                {
                    WriteLiteralTo(writer, "<label>");
                    WriteTo(writer, TS("Site Url"));
                    WriteLiteralTo(writer, "</label>");
                }), item => new HelperResult(writer =>
                {
                    WriteLiteralTo(writer, "<a");
                    WriteLiteralTo(writer, " target=\"_blank\"");
                    WriteLiteralTo(writer, " ng-href=\"{{vm.siteUrl}}\"");
                    WriteLiteralTo(writer, ">{{vm.siteUrl}}</a>");
                })));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n    </script>\r\n");

            
            #line 39 "..\..\Areas\Admin\Views\Data\FormElements\ContentInfoFormElement.cshtml"
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591

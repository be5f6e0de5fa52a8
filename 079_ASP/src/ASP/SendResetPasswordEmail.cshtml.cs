#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Admin.Extensions;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Account/SendResetPasswordEmail.cshtml")]
    public class _Areas_Admin_Views_Account_SendResetPasswordEmail_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Account_SendResetPasswordEmail_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n<div");

WriteLiteral(" id=\"tst_resetPasswordActionPopup\"");

WriteLiteral(" ng-controller=\"SendResetPasswordEmailController as vm\"");

WriteLiteral(">\r\n    <form");

WriteLiteral(" name=\"vm.resetPasswordEmailForm\"");

WriteLiteral(" novalidate");

WriteLiteral(" ng-if=\"vm.isReady\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n                <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 16 "..\..\Areas\Admin\Views\Account\SendResetPasswordEmail.cshtml"
                                     Write(TS.Invoke("Reset Password"));

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                <a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-content medium-up-1 alternate-form\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(">\r\n                        <h2>");

            
            #line 20 "..\..\Areas\Admin\Views\Account\SendResetPasswordEmail.cshtml"
                       Write(TS.Invoke("Invalidate the user's current password and send an email to reset the password."));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                    </div>\r\n\r\n");

WriteLiteral("                    ");

            
            #line 23 "..\..\Areas\Admin\Views\Account\SendResetPasswordEmail.cshtml"
               Write(Html.FormControl(item => 
                    {
                        return new HelperResult(__razor_template_writer =>
                        {
                            WriteLiteralTo(__razor_template_writer, "<label>");
                            WriteTo(__razor_template_writer, TS.Invoke("Username"));
                            WriteLiteralTo(__razor_template_writer, ":</label>");
                        });
                    }, item =>
                    {
                        return new HelperResult(__razor_template_writer =>
                        {
                            WriteLiteralTo(__razor_template_writer, "<span");
                            WriteLiteralTo(__razor_template_writer, " class=\"info-field\"");
                            WriteLiteralTo(__razor_template_writer, " ng-bind=\"vm.username\"");
                            WriteLiteralTo(__razor_template_writer, "></span>");
                        });
                    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                    ");

            
            #line 32 "..\..\Areas\Admin\Views\Account\SendResetPasswordEmail.cshtml"
               Write(Html.FormControl(item =>
                    {
                        return new HelperResult(__razor_template_writer =>
                        {
                            WriteLiteralTo(__razor_template_writer, "<label>");
                            WriteTo(__razor_template_writer, TS.Invoke("Email"));
                            WriteLiteralTo(__razor_template_writer, ":</label>");
                        });
                    }, item =>
                    {
                        return new HelperResult(__razor_template_writer =>
                        {
                            WriteLiteralTo(__razor_template_writer, "<span");
                            WriteLiteralTo(__razor_template_writer, " class=\"info-field\"");
                            WriteLiteralTo(__razor_template_writer, " ng-bind=\"vm.email\"");
                            WriteLiteralTo(__razor_template_writer, "></span>");
                        });
                    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                    <div");

WriteLiteral(" class=\"grid-block form-control\"");

WriteLiteral(" ng-if=\"vm.showWebsiteDropDown\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 41 "..\..\Areas\Admin\Views\Account\SendResetPasswordEmail.cshtml"
                   Write(Html.FormControl(item =>
                        {
                            return new HelperResult(__razor_template_writer =>
                            {
                                WriteLiteralTo(__razor_template_writer, "\r\n                                <label>");
                                WriteTo(__razor_template_writer, TS.Invoke("Send Email From"));
                                WriteLiteralTo(__razor_template_writer, ":</label>\r\n                                <a");
                                WriteLiteralTo(__razor_template_writer, " href=\"javascript:void(0)\"");
                                WriteLiteralTo(__razor_template_writer, "\r\n                                   class=\"button button-icon\"");
                                WriteLiteralTo(__razor_template_writer, "\r\n                                   isa-tool-tip");
                                WriteAttributeTo(__razor_template_writer, "content", Tuple.Create("\r\n                                   content=\"", 1479), Tuple.Create("\"", 1634)
                                    , Tuple.Create(Tuple.Create("", 1525), Tuple.Create<System.Object, System.Int32>(TS.Invoke("This determines which email template is sent to the user. The user's password is not website specific")
                                    , 1525), false)
                                    , Tuple.Create(Tuple.Create("", 1633), Tuple.Create<System.String, System.Int32>(".", 1633), true)
                                    );
                                WriteLiteralTo(__razor_template_writer, "\r\n                                   position=\"top center\"");
                                WriteLiteralTo(__razor_template_writer, "\r\n                                   offset=\"0 -2px\"");
                                WriteLiteralTo(__razor_template_writer, ">\r\n                                    <i");
                                WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-circle-question\"");
                                WriteLiteralTo(__razor_template_writer, "></i>\r\n                                </a>\r\n                            ");
                            });
                        }, item =>
                        {
                            return new HelperResult(__razor_template_writer =>
                            {
                                WriteLiteralTo(__razor_template_writer, "<div");
                                WriteLiteralTo(__razor_template_writer, " class=\"grid-block\"");
                                WriteLiteralTo(__razor_template_writer, ">\r\n                                <div");
                                WriteLiteralTo(__razor_template_writer, " class=\"grid-block medium-12\"");
                                WriteLiteralTo(__razor_template_writer, ">\r\n                                    <select");
                                WriteLiteralTo(__razor_template_writer, " class=\"medium\"");
                                WriteLiteralTo(__razor_template_writer, " id=\"tst_resetPasswordActionPopup_selectWebsite\"");
                                WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.selectedWebsiteId\"");
                                WriteLiteralTo(__razor_template_writer, " ng-change=\"vm.validateWebsite()\"");
                                WriteLiteralTo(__razor_template_writer, ">\r\n                                        <option");
                                WriteLiteralTo(__razor_template_writer, " value=\"\"");
                                WriteLiteralTo(__razor_template_writer, ">");
                                WriteTo(__razor_template_writer, TS.Invoke("Select Website"));
                                WriteLiteralTo(__razor_template_writer, "</option>\r\n                                        <option");
                                WriteLiteralTo(__razor_template_writer, " ng-repeat=\"website in vm.allowedWebsites\"");
                                WriteLiteralTo(__razor_template_writer, " value=\"{{website.id}}\"");
                                WriteLiteralTo(__razor_template_writer, ">{{website.name}}</option>\r\n                                    </select>\r\n                                </div>\r\n                                <div");
                                WriteLiteralTo(__razor_template_writer, " class=\"error-messages grid-block\"");
                                WriteLiteralTo(__razor_template_writer, ">\r\n                                    <span");
                                WriteLiteralTo(__razor_template_writer, " id=\"tst_resetPasswordActionPopup_selectWebsiteError\"");
                                WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.showSelectWebsiteError\"");
                                WriteLiteralTo(__razor_template_writer, ">\r\n                                        <i");
                                WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
                                WriteLiteralTo(__razor_template_writer, "></i>");
                                WriteTo(__razor_template_writer, TS.Invoke("Please select a website"));
                                WriteLiteralTo(__razor_template_writer, ".\r\n                                    </span>\r\n                                </div>\r\n                            </div>");
                            });
                        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" id=\"tst_resetPasswordActionPopup_send\"");

WriteLiteral(" class=\"button float-right\"");

WriteAttribute("value", Tuple.Create(" value=\"", 3179), Tuple.Create("\"", 3204)
, Tuple.Create(Tuple.Create("", 3187), Tuple.Create<System.Object, System.Int32>(TS.Invoke("Send Email")
, 3187), false)
);

WriteLiteral(" ng-click=\"vm.sendEmail()\"");

WriteLiteral("/>\r\n                <a zf-close");

WriteLiteral(" class=\"button secondary float-right\"");

WriteLiteral(">");

            
            #line 63 "..\..\Areas\Admin\Views\Account\SendResetPasswordEmail.cshtml"
                                             Write(TS.Invoke("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            </div>\r\n        </div>\r\n    </form>\r\n</div>");

        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.WebFramework.Mvc;
    using WebGrease;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/DefaultEmails/Admin_ResetPassword.cshtml")]
    public class _Views_DefaultEmails_Admin_ResetPassword_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Views_DefaultEmails_Admin_ResetPassword_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral(@"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"">

<head>
    <meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" />
    <title>Reset Password</title>
</head>
<body>
    <div style=""margin-top: 30px; margin-left: 20px; margin-right: 20px; max-width: 600px;"">
        <h1 style=""font-weight: 600; font-family: 'Proxima Nova Condensed', Arial, sans-serif; letter-spacing: 0.025em;"">
            Reset Your Password
        </h1>
        <p style=""font-weight: 500; font-family: 'Proxima Nova Condensed', Arial, sans-serif;"">
            Hello[% if Model.UserFirstName != null and Model.UserFirstName != """" -%]&nbsp;[[Model.UserFirstName]][% endif -%],
        </p>
        <p style=""font-weight: 500; font-family: 'Proxima Nova Condensed', Arial, sans-serif;"">
            We have received a password reset request for your account, [[Model.UserName]].
        </p>
        <p style=""font-weight: 500; font-family: 'Proxima Nova Condensed', Arial, sans-serif;"">
            If you did not ask to reset your password, then you can ignore this email and your password will not be reset. The link below is good for a single use and will remain active for [[Model.PasswordResetUrlExpirationInDays]] day(s).
        </p>
        <table width=""100%"" border=""0"" cellspacing=""0"" cellpadding=""0"">
            <tr>
                <td>
                    <table border=""0"" cellspacing=""0"" cellpadding=""0"">
                        <tr>
                            <td>
                                <a id=""tst_admin_resetPassword_link"" href=""[[Model.PasswordResetUrl]]"" target=""_blank"" style=""font-size: 16px;
                                                                                                                           font-family: 'Proxima Nova Condensed', Arial, sans-serif;
                                                                                                                           color: #ffffff;
                                                                                                                           text-decoration: none;
                                                                                                                           border-radius: 0;
                                                                                                                           -webkit-border-radius: 0;
                                                                                                                           -moz-border-radius: 0;
                                                                                                                           background-color: #77BC1F;
                                                                                                                           border-top: 12px solid #77BC1F;
                                                                                                                           border-bottom: 12px solid #77BC1F;
                                                                                                                           border-right: 18px solid #77BC1F;
                                                                                                                           border-left: 18px solid #77BC1F;
                                                                                                                           display: inline-block;"">Reset Password</a>
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
        </table>
    </div>
</body>
</html>");
        }
    }
}
#pragma warning restore 1591

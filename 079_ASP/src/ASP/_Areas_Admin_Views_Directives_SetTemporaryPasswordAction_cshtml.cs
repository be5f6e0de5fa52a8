namespace ASP
{
    using Jalnotec.WebFramework.Mvc;
    using System;
    using System.CodeDom.Compiler;

    [GeneratedCode("RazorGenerator", "2.0.0.0"), System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/SetTemporaryPasswordAction.cshtml")]
    public class _Areas_Admin_Views_Directives_SetTemporaryPasswordAction_cshtml : WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_SetTemporaryPasswordAction_cshtml()
        {
        }
        public override void Execute()
        {
            base.WriteLiteral("\r\n<div");

            base.WriteLiteral(" id=\"setTemporaryPasswordActionPopup\"");

            base.WriteLiteral(" class=\"modal--small modal-overlay\"");

            base.WriteLiteral(" zf-modal");

            base.WriteLiteral(" zf-closable=\"modal\"");

            base.WriteLiteral(" ng-controller=\"SetTemporaryPasswordActionController as vm\">\r\n    <form");

            base.WriteLiteral(" name=\"vm.setTemporaryPasswordForm\"");

            base.WriteLiteral(" novalidate>\r\n        <div");

            base.WriteLiteral(" class=\"grid-block vertical\"");

            base.WriteLiteral(" ng-if=\"!vm.passwordWasChanged\">\r\n            <div");

            base.WriteLiteral(" class=\"modal-header\">\r\n                <h4");

            base.WriteLiteral(" class=\"modal-title\">");

            Write(TS.Invoke("Set Temporary Password", Array.Empty<object>()));

            base.WriteLiteral("</h4>\r\n                <a");

            base.WriteLiteral(" zf-close=\"\"");

            base.WriteLiteral(" class=\"close-button right\"><i");

            base.WriteLiteral(" class=\"fa-light fa-xmark\"></i></a>\r\n            </div>\r\n            <div");

            base.WriteLiteral(" class=\"modal-content grid-block form-content\">\r\n                <div");

            base.WriteLiteral(" class=\"grid-content medium-up-1 alternate-form\">\r\n                    <div");

            base.WriteLiteral(" class=\"grid-content\">\r\n                        <h3>");

            Write(TS.Invoke("Invalidate the user's current password, set a temporary password and require a password change after sign in", Array.Empty<object>()));

            base.WriteLiteral("</h3>\r\n                    </div>\r\n\r\n                    <div");

            base.WriteLiteral(" class=\"grid-block form-control\">\r\n                        <div");

            base.WriteLiteral(" class=\"medium-4 grid-block\">\r\n                            <label>");

            Write(TS.Invoke("Temporary Password:", Array.Empty<object>()));

            base.WriteLiteral("</label>\r\n                        </div>\r\n                        <div");

            base.WriteLiteral(" class=\"medium-8 grid-block\">\r\n                            <input");

            base.WriteLiteral(" type=\"text\"");

            base.WriteLiteral(" ng-model=\"vm.password\"");

            base.WriteLiteral(" id=\"tst_setTemporaryPasswordActionPopup_password\"");

            base.WriteLiteral(" ng-change=\"vm.validatePassword()\"");

            base.WriteLiteral(" ng-pattern=\"vm.passwordRegex\"");

            base.WriteLiteral(" required=\"\"");

            base.WriteLiteral(" ng-model-options=\"{ allowInvalid: true}\"");

            base.WriteLiteral(" />\r\n                            <div");

            base.WriteLiteral(" class=\"error-messages\"");

            base.WriteLiteral(" ng-show=\"vm.errorMessage\">\r\n                                <span>\r\n                                    <i");

            base.WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"></i>\r\n                                    <span");

            base.WriteLiteral(" ng-bind=\"vm.errorMessage\"></span>\r\n                                </span>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div");

            base.WriteLiteral(" class=\"grid-block\">\r\n                        <div");

            base.WriteLiteral(" class=\"medium-12\">\r\n                            <strong>");

            Write(TS.Invoke("Password Requirements:", Array.Empty<object>()));

            base.WriteLiteral("</strong>\r\n                            <ul");

            base.WriteLiteral(" class=\"checklist\">\r\n                                <li");

            base.WriteLiteral(" id=\"tst_setTemporaryPasswordActionPopup_lengthRequirement\"");

            base.WriteLiteral(" ng-class=\"{ \'passed\': (vm.password.length >= vm.passwordMinimumRequiredLength) }\">{{\'");

            Write(TS.Invoke("At least {0} characters", Array.Empty<object>()));

            base.WriteLiteral("\'|stringformatfilter: vm.passwordMinimumRequiredLength}}</li>\r\n                                <li");

            base.WriteLiteral(" id=\"tst_setTemporaryPasswordActionPopup_digitRequirement\"");

            base.WriteLiteral(" ng-show=\"vm.passwordRequiresDigit\"");

            base.WriteLiteral(" ng-class=\"{ \'passed\': vm.passDigit }\">");

            Write(TS.Invoke("At least 1 digit", Array.Empty<object>()));

            base.WriteLiteral("</li>\r\n                                <li");

            base.WriteLiteral(" id=\"tst_setTemporaryPasswordActionPopup_specRequirement\"");

            base.WriteLiteral(" ng-show=\"vm.passwordRequiresSpecialCharacter\"");

            base.WriteLiteral(" ng-class=\"{ \'passed\': vm.passSpecialCharacter }\">");

            Write(TS.Invoke("At least 1 special character (example: $ & # ! @@)", Array.Empty<object>()));

            base.WriteLiteral("</li>\r\n                                <li");

            base.WriteLiteral(" id=\"tst_setTemporaryPasswordActionPopup_lowerRequirement\"");

            base.WriteLiteral(" ng-show=\"vm.passwordRequiresLowercase\"");

            base.WriteLiteral(" ng-class=\"{ \'passed\': vm.passLowercase }\">");

            Write(TS.Invoke("At least 1 lowercase character", Array.Empty<object>()));

            base.WriteLiteral("</li>\r\n                                <li");

            base.WriteLiteral(" id=\"tst_setTemporaryPasswordActionPopup_upperRequirement\"");

            base.WriteLiteral(" ng-show=\"vm.passwordRequiresUppercase\"");

            base.WriteLiteral(" ng-class=\"{ \'passed\': vm.passUppercase }\">");

            Write(TS.Invoke("At least 1 uppercase character", Array.Empty<object>()));

            base.WriteLiteral("</li>\r\n                            </ul>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div");

            base.WriteLiteral(" class=\"modal-footer\">\r\n                <input");

            base.WriteLiteral(" type=\"submit\"");

            base.WriteLiteral(" id=\"tst_setTemporaryPasswordActionPopup_save\"");

            base.WriteLiteral(" class=\"button float-right\"");

            base.WriteAttribute("value", Tuple.Create(" value=\"", 3548), Tuple.Create("\"", 3567), Tuple.Create(Tuple.Create("", 3556), Tuple.Create<object, int>(TS.Invoke("Save", Array.Empty<object>()), 3556), false));

            base.WriteLiteral(" ng-disabled=\"!vm.setTemporaryPasswordForm.$valid\"");

            base.WriteLiteral(" ng-click=\"vm.savePassword()\"");

            base.WriteLiteral(" />\r\n                <a");

            base.WriteLiteral(" zf-close");

            base.WriteLiteral(" class=\"button secondary float-right\">");

            Write(TS.Invoke("Cancel", Array.Empty<object>()));

            base.WriteLiteral("</a>\r\n            </div>\r\n        </div>\r\n        <div");

            base.WriteLiteral(" class=\"grid-block vertical\"");

            base.WriteLiteral(" ng-if=\"vm.passwordWasChanged\">\r\n            <div");

            base.WriteLiteral(" class=\"modal-header\">\r\n                <h4");

            base.WriteLiteral(" class=\"modal-title\">");

            Write(TS.Invoke("Set Temporary Password", Array.Empty<object>()));

            base.WriteLiteral("</h4>\r\n                <a");

            base.WriteLiteral(" zf-close=\"\"");

            base.WriteLiteral(" class=\"close-button right\"><i");

            base.WriteLiteral(" class=\"fa-light fa-xmark\"></i></a>\r\n            </div>\r\n            <div");

            base.WriteLiteral(" class=\"modal-content grid-block form-content\">\r\n                <div");

            base.WriteLiteral(" class=\"grid-content medium-up-1 alternate-form\">\r\n                    <div");

            base.WriteLiteral(" class=\"grid-content\">\r\n                        <p");

            base.WriteLiteral(" id=\"tst_setTemporaryPasswordActionPopup_passwordChangedMesssage\"");

            base.WriteLiteral(" class=\"password-changed-messsage\">\r\n                            ");

            Write(TS.Invoke("Password changed to", Array.Empty<object>()));

            base.WriteLiteral(" <span");

            base.WriteLiteral(" class=\"password-to-copy\"");

            base.WriteLiteral(" ng-bind=\"vm.password\"></span>\r\n                        </p>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div");

            base.WriteLiteral(" class=\"modal-footer\">\r\n                <a");

            base.WriteLiteral(" id=\"tst_setTemporaryPasswordActionPopup_close\"");

            base.WriteLiteral(" zf-close");

            base.WriteLiteral(" class=\"button secondary float-right\">");

            Write(TS.Invoke("Close", Array.Empty<object>()));

            base.WriteLiteral("</a>\r\n            </div>\r\n        </div>\r\n    </form>\r\n</div>");
        }
    }
}

/*
 * Renders the change-password widget as one static block of HTML, which an AngularJS controller
 * bound as vm drives in the browser. The server side only writes markup. The browser decides which
 * validation messages show, the minimum length, and which requirement notes appear, using
 * vm.settings and the form's $submitted and $error state. Submitting goes through ng-submit to
 * vm.changePassword, and the page shows any error the controller places in vm.changePasswordError.
 */
namespace ASP
{
    /// <summary>
    /// The attribute ties this class to the .cshtml virtual path so the page can be located by that
    /// path. Editing the string separates the class from the view it stands for.
    /// </summary>
    [System.Web.WebPages.PageVirtualPath("~/Themes/Responsive/Views/Widgets/ChangeAccountPasswordView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_ChangeAccountPasswordView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        /// <summary>
        /// Execute writes the whole page in a single WriteLiteral call with no branching and no
        /// model access, so the object model is never read. Any per-request content comes from the
        /// client controller or from the bracketed tokens inside the literal, which are written out
        /// unchanged here.
        /// </summary>
        public override void Execute()
        {
            // In this verbatim string each doubled quote writes one quote, so every attribute
            // value must keep its quotes doubled or the C# literal ends early. Messages placed
            // inside single-quoted JavaScript strings carry EscapeSingleQuotes. The compare-to
            // message and the headings sit outside quotes and do not carry it. The client replaces
            // the first {0} in each message. With passwordMinimumLength 8, the too-short text gets
            // 8, and so does the requirement note. Error spans show only after $submitted, so an
            // untouched form shows none. The requirement notes use ng-if on the settings counts,
            // so a count of 0 hides its note. Cancel calls history.back and bypasses the form.
            WriteLiteral(@"<div class=""row"" ng-controller=""ChangeAccountPasswordController as vm"" ng-cloak
     success-url=""[% urlForPage 'AccountSettingsPage' %]"">
    <div class=""medium-6 large-6 columns change-pw"">
        <div ng-if=""vm.settings.logOutUserAfterPasswordChange"">[% siteMessage 'Account_Automatic_SignOut_Warning' %]</div>
        <h3>[% translate 'Enter your new password' %].</h3>
        <form novalidate id=""changePasswordForm"" name=""changePasswordForm"" ng-submit=""vm.changePassword()"">
            <div class=""row pw-ex"">
                <div class=""medium-5 large-5 columns"">
                    <label for=""existingPassword"">[% translate 'Current Password' %]</label>
                </div>
                <div class=""medium-7 large-7 columns"">
                    <input type=""password"" id=""existingPassword"" name=""existingPassword"" ng-model=""vm.password"" required placeholder=""[% translate 'Enter current password' %]"" />
                    <span class=""field-validation-error"" ng-show=""changePasswordForm.$submitted && changePasswordForm.existingPassword.$error.required"">{{'[% siteMessage 'Field_Required' EscapeSingleQuotes %]'.replace('{0}', '[% translate 'Password' EscapeSingleQuotes %]')}}</span>
                </div>
            </div>
            <div class=""row pw-new"">
                <div class=""medium-5 large-5 columns"">
                    <label for=""newPassword"">[% translate 'New Password' %]</label>
                </div>
                <div class=""medium-7 large-7 columns"">
                    <input type=""password"" id=""newPassword"" name=""newPassword"" ng-model=""vm.newPassword"" required minlength=""{{vm.settings.passwordMinimumLength}}"" placeholder=""[% translate 'Enter new password' %]"" />
                    <span class=""field-validation-error"" ng-show=""changePasswordForm.$submitted && changePasswordForm.newPassword.$error.required"">{{'[% siteMessage 'Field_Required' EscapeSingleQuotes %]'.replace('{0}', '[% translate 'Password' EscapeSingleQuotes %]')}}</span>
                    <span class=""field-validation-error"" ng-show=""changePasswordForm.$submitted && changePasswordForm.newPassword.$error.minlength"">{{'[% siteMessage 'ChangePasswordInfo_Password_Too_Short' EscapeSingleQuotes %]'.replace('{0}', vm.settings.passwordMinimumLength)}}</span>
                </div>
            </div>
            <div class=""row pw-retype"">
                <div class=""medium-5 large-5 columns"">
                    <label for=""confirmPassword"">[% translate 'Confirm New Password' %]</label>
                </div>
                <div class=""medium-7 large-7 columns"">
                    <input type=""password"" id=""confirmPassword"" name=""confirmPassword"" ng-model=""vm.confirmPassword"" required braretia-compare-to=""vm.newPassword"" placeholder=""[% translate 'Confirm new password' %]"" />
                    <span class=""field-validation-error"" ng-show=""changePasswordForm.$submitted && changePasswordForm.confirmPassword.$error.required"">{{'[% siteMessage 'Field_Required' EscapeSingleQuotes %]'.replace('{0}', '[% translate 'Password' EscapeSingleQuotes %]')}}</span>
                    <span class=""field-validation-error"" ng-show=""changePasswordForm.$submitted && changePasswordForm.confirmPassword.$error.compareTo"">[% siteMessage 'CreateNewAccountInfo_PasswordCombination_DoesNotMatch' %]</span>
                </div>
            </div>
            <p class=""error"">
                <span class=""field-validation-error"" ng-if=""vm.changePasswordError"" ng-bind=""vm.changePasswordError""></span>
            </p>
            <div class=""btns"">
                <button type=""button"" class=""btn secondary btn-cancel"" onclick=""javascript: history.back();"">[% translate 'Cancel' %]</button>
                <button type=""submit"" class=""btn primary btn-save"">[% translate 'Change password' %]</button>
            </div>
        </form>
    </div>
    <div class=""medium-6 large-6 columns manage-subs password-requirements"">
        <h4>[% translate 'Password requirements' %]:</h4>
        <div>
            <div class=""pw-note"">{{'[% translate 'Password must be at least {0} characters long' EscapeSingleQuotes %]'.replace('{0}', vm.settings.passwordMinimumLength)}}</div>
            <div class=""pw-note"" ng-if=""vm.settings.minRequiredDigits"">[% translate 'Password must include at least one number' %]</div>
            <div class=""pw-note"" ng-if=""vm.settings.minRequiredNonAlphanumericCharacters"">[% translate 'Password must include at least one non alphanumeric character' %]</div>
            <div class=""pw-note"" ng-if=""vm.settings.minRequiredUppercase"">[% translate 'Password must include at least one uppercase character' %]</div>
            <div class=""pw-note"" ng-if=""vm.settings.minRequiredLowercase"">[% translate 'Password must include at least one lowercase character' %]</div>
        </div>
    </div>
</div>");
        }
    }
}

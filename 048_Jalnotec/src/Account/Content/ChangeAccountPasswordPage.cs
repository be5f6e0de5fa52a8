/*
 * Password change page: a settings page subclass that reuses the ma-settings class.
 */
namespace Jalnotec.Account.Content
{
    public class ChangeAccountPasswordPage : AccountSettingsPage
    {
        protected override string DefaultCssClass
        {
            get { return "ma-settings"; }
        }
    }
}

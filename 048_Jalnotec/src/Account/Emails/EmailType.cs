/*
 * Kinds of account email: account activation and password reset.
 */
namespace Jalnotec.Account.Emails
{
    public enum EmailType
    {
        ActivationEmail,
        PasswordReset
    }
}

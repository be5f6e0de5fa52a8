namespace Jalnotec.Admin.Models
{
    /// <summary>
    /// The administrator's password page (Areas/Admin/Views/Account/ResetPassword and ResetPasswordExpired): a
    /// reset of a password, or, from the activation email, a new account's first one.
    /// </summary>
    public class ResetPasswordViewModel
    {
        public bool IsResetPasswordRequest { get; set; }
    }
}

/*
 * Bundles a reset token with its generation status and an email; the status defaults to Failed.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Security
{
    public class PasswordResetTokenResult
    {
        public PasswordResetTokenGenerationStatus ResetTokenStatus { get; set; }

        public string ResetToken { get; set; }

        public string UserEmailForResetToken { get; set; }
    }
}

/*
 * Two-state outcome of reset token generation; Failed is the default value 0.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Security
{
    public enum PasswordResetTokenGenerationStatus
    {
        Failed,
        Succeeded
    }
}

/*
 * Read-only security settings covering inactivity deactivation, how long an emailed password link
 * stays valid, lockout rules and password strength. Time values are whole numbers in the unit each
 * name states: days for inactivity and links, minutes for lockout.
 */
namespace Jalnotec.Account.SystemSettings
{
    public interface ISecuritySettings
    {
        int DaysInactiveBeforeDeactivation { get; }
        
        int EmailedPasswordLinkValidForDays { get; }

        bool LockoutEnabled { get; }
        
        int LockoutTimeInMinutes { get; }
        
        int MaxFailedAttemptsBeforeLockout { get; }
        
        int PasswordMinimumRequiredLength { get; }
        
        bool PasswordRequiresDigit { get; }

        bool PasswordRequiresLowercase { get; }
        
        bool PasswordRequiresSpecialCharacter { get; }
        
        bool PasswordRequiresUppercase { get; }
        
        bool RequireUniqueEmail { get; }
    }
}

/*
 * Declares the global password, lockout and inactivity settings shown under the Console Security
 * label in the AccountManagement group. Each read-only property returns the result of the
 * inherited GetValue, passing the literal in its getter as the default value. The attributes
 * supply the label, description and global scope used to present each field. The two lockout
 * numbers are declared dependent on LockoutEnabled holding "true".
 */
namespace Jalnotec.Account.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    /// <summary>
    /// SortOrder 4 places this group just before the Website Security group, which uses 5 in the
    /// same primary group.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "AccountManagement", Label = "Console Security", SortOrder = 4)]
    public class ConsoleSecuritySettings : BaseSettingsGroup, ISecuritySettings
    {
        [SettingsField(Description = "The number of days users can be inactive before their account is deactivated. Enter 0 to disable feature.", DisplayName = "Days Inactive Before Deactivation", IsGlobal = true)]
        public virtual int DaysInactiveBeforeDeactivation
        {
            // Defaults to 90 days here, while the website group defaults to 0, which its
            // description treats as off.
            get { return GetValue(90); }
        }

        /// <summary>
        /// Determines if more than one account may use the same email address.
        /// </summary>
        [SettingsField(Description = "Determines if more than one account may use the same email address.", DisplayName = "Require Unique Email", IsGlobal = true)]
        public virtual bool RequireUniqueEmail
        {
            // Off by default, so several console accounts may share one email until this is turned
            // on.
            get { return GetValue(false); }
        }

        [SettingsField(Description = "The minimum required length for a password.", DisplayName = "Password Minimum Required Length", IsGlobal = true)]
        public virtual int PasswordMinimumRequiredLength
        {
            // Eight characters unless an administrator sets another length.
            get { return GetValue(8); }
        }

        [SettingsField(Description = "Determines if a special character is required in a password", DisplayName = "Password Requires Special Character", IsGlobal = true)]
        public virtual bool PasswordRequiresSpecialCharacter
        {
            // Each complexity flag defaults to on, so with the defaults a password needs eight
            // characters with upper and lower case, a digit and a special character.
            get { return GetValue(true); }
        }

        [SettingsField(Description = "Determines if an uppercase letter is required in a password", DisplayName = "Password Requires Uppercase", IsGlobal = true)]
        public virtual bool PasswordRequiresUppercase
        {
            get { return GetValue(true); }
        }

        [SettingsField(Description = "Determines if a lowercase letter is required in a password", DisplayName = "Password Requires Lowercase", IsGlobal = true)]
        public virtual bool PasswordRequiresLowercase
        {
            get { return GetValue(true); }
        }

        [SettingsField(Description = "Determines if a digit is required in a password", DisplayName = "Password Requires Digit", IsGlobal = true)]
        public virtual bool PasswordRequiresDigit
        {
            get 
            { 
                return GetValue(true); 
            }
        }

        /// <summary>
        /// MinValue = 1 rules out a zero or negative link lifetime; the default is two days.
        /// </summary>
        [SettingsField(Description = "The number of days an activation or reset password email link will be valid for.", DisplayName = "Emailed Password LinkValid For Days", IsGlobal = true, MinValue = 1)]
        public virtual int EmailedPasswordLinkValidForDays
        {
            get { return GetValue(2); }
        }

        [SettingsField(Description = "Determines if a user can be locked out for failing to log in successfully", DisplayName = "Lockout Enabled", IsGlobal = true)]
        public virtual bool LockoutEnabled
        {
            get { return GetValue(true); }
        }

        /// <summary>
        /// Declared dependent on LockoutEnabled being "true"; with the defaults, five failed
        /// sign-ins lock a user out for ten minutes.
        /// </summary>
        [SettingsFieldDependency(typeof(ConsoleSecuritySettings), "LockoutEnabled", "true", true)]
        [SettingsField(Description = "Determines how many unsuccessful signin attempts are allowed before a user is locked out.", DisplayName = "Max Failed Attempts Before Lockout", IsGlobal = true)]
        public virtual int MaxFailedAttemptsBeforeLockout
        {
            get { return GetValue(5); }
        }

        [SettingsFieldDependency(typeof(ConsoleSecuritySettings), "LockoutEnabled", "true", true)]
        [SettingsField(Description = "Determines how many minutes a user will be locked out for.", DisplayName = "Lockout Time In Minutes", IsGlobal = true)]
        public virtual int LockoutTimeInMinutes
        {
            get { return GetValue(10); }
        }
    }
}

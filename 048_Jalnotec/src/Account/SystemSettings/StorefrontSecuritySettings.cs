/*
 * Declares the storefront security settings, both global and non-global, and reacts when one of
 * them is written. Most properties just return the inherited GetValue result with the literal as
 * their default, and attributes give labels and mark fields that depend on another field's value.
 * The SetGlobalValue override adds one side effect: after a global value is stored, switching
 * UseEmailAsUserName to true also forces RequireUniqueEmail on and asks
 * IStorefrontSecuritySettingsService to convert existing users. The retention fields
 * UserRetentionStrategy, DaysToRetainUser and PagesToBeRemembered are not global, unlike the
 * password and lockout fields.
 */
namespace Jalnotec.Account.SystemSettings
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Common.Dependencies;

    [SettingsGroup(PrimaryGroupName = "AccountManagement", Label = "Website Security", SortOrder = 5)]
    public class StorefrontSecuritySettings : BaseSettingsGroup, ISecuritySettings
    {
        [SettingsField(Description = "The number of days users can be inactive before their account is deactivated. Enter 0 to disable feature.", DisplayName = "Days Inactive Before Deactivation", IsGlobal = true)]
        public virtual int DaysInactiveBeforeDeactivation
        {
            // Zero by default, which the description treats as switched off, so storefront
            // accounts are not deactivated for inactivity unless this is changed.
            get { return GetValue(0); }
        }
        
        /// <summary>
        /// Turning this setting on will make the username be the same as the email address for logging in.
        /// </summary>
        /// <value>If true then users will log in with their email address. Otherwise they will log in with a username.</value>
        [SettingsField(Description = "Turning this setting on will make the username be the same as the email address for logging in.", DisplayName = "Use Email As UserName", IsGlobal = true)]
        public virtual bool UseEmailAsUserName
        {
            get { return GetValue(false); }
        }

        /// <summary>
        /// Determines if more than one account may use the same email address.
        /// </summary>
        [SettingsFieldDependency(typeof(StorefrontSecuritySettings), nameof(UseEmailAsUserName), "false", true)]
        [SettingsField(Description = "Determines if more than one account may use the same email address.", DisplayName = "Require Unique Email", IsGlobal = true)]
        public virtual bool RequireUniqueEmail
        {
            get { return GetValue(false); }
        }

        /// <summary>
        /// Off by default; only a display name is given, with no Description.
        /// </summary>
        [SettingsField(DisplayName = "Log Out User After Password Change", IsGlobal = true)]
        public virtual bool LogOutUserAfterPasswordChange
        {
            get { return GetValue(false); }
        }

        [SettingsField(Description = "The minimum required length for a password.", DisplayName = "Password Minimum Required Length", IsGlobal = true)]
        public virtual int PasswordMinimumRequiredLength
        {
            get { return GetValue(8); }
        }

        [SettingsField(Description = "Determines if a special character is required in a password", DisplayName = "Password Requires Special Character", IsGlobal = true)]
        public virtual bool PasswordRequiresSpecialCharacter
        {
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

        [SettingsField(Description = "The number of days an activation or reset password email link will be valid for.", DisplayName = "Emailed Password Link Valid For Days", IsGlobal = true, MinValue = 1)]
        public virtual int EmailedPasswordLinkValidForDays
        {
            get { return GetValue(2); }
        }

        [SettingsField(Description = "Determines if a user can be locked out for failing to log in successfully", DisplayName = "Lockout Enabled", IsGlobal = true)]
        public virtual bool LockoutEnabled
        {
            get { return GetValue(true); }
        }

        [SettingsFieldDependency(typeof(StorefrontSecuritySettings), "LockoutEnabled", "true", true)]
        [SettingsField(Description = "Determines how many unsuccessful signin attempts are allowed before a user is locked out.", DisplayName = "Max Failed Attempts Before Lockout", IsGlobal = true)]
        public virtual int MaxFailedAttemptsBeforeLockout
        {
            get { return GetValue(5); }
        }

        [SettingsFieldDependency(typeof(StorefrontSecuritySettings), "LockoutEnabled", "true", true)]
        [SettingsField(Description = "Determines how many minutes a user will be locked out for.", DisplayName = "Lockout Time In Minutes", IsGlobal = true)]
        public virtual int LockoutTimeInMinutes
        {
            get { return GetValue(10); }
        }

        /// <summary>
        /// Marked Obsolete and still defaulting to true; UserRetentionStrategy offers this choice
        /// as a string alongside Keep Me Signed In.
        /// </summary>
        [Obsolete]
        [SettingsField(Description = "If on, users will be given the option to have their user session retained. When returning to the site in the same browser they will be able to access their cart and lists and browse the site as the user without signing in. Users will be required to authenticate when accessing account information or proceeding to checkout.", IsGlobal = false)]
        public virtual bool RememberMe
        {
            get { return GetValue(true); }
        }

        [SettingsField(DisplayName = "Remember Me / Keep Me Signed In", Description = "Website users can be given an option during sign-in based on this setting. In Remember Me mode user session will be retained but accessing some account information pages or proceeding to checkout will require to re-authenticate. Keep Me Signed In will keep active session with no limitation based on Days To Retain User setting.", IsGlobal = false)]
        [PossibleUserRetentionStrategyValues]
        public virtual string UserRetentionStrategy
        {
            // Defaults to "RememberMe", one of the values from
            // PossibleUserRetentionStrategyValues, where null stands for Not Applicable.
            get { return GetValue("RememberMe"); }
        }

        /// <summary>
        /// Declared dependent on UserRetentionStrategy with an empty value and a false flag, where
        /// the other dependencies in this group pass true.
        /// </summary>
        [SettingsFieldDependency(typeof(StorefrontSecuritySettings), "UserRetentionStrategy", "", false)]
        [SettingsField(Description = "The number of days that a user session is retained for Remember Me / Keep Me Signed In. After this number of days, the user's session cookie will be cleared and they will need to sign in to browse the site as the user and access their cart.", DisplayName = "Days To Retain User", IsGlobal = false)]
        public virtual int DaysToRetainUser
        {
            get { return GetValue(30); }
        }

        [SettingsFieldDependency(typeof(StorefrontSecuritySettings), "UserRetentionStrategy", "RememberMe", true)]
        [SettingsField(Description = "Pages a user will have access to in Remember Me mode.", DisplayName = "Pages To Be Remembered", IsGlobal = false, ControlType = SystemSettingControlType.MultiSelect)]
        [PossiblePagesToBeRememberedValues]
        public virtual string PagesToBeRemembered
        {
            // Defaults to the single key MyLists; the field is a multi-select over
            // PossiblePagesToBeRememberedValues.
            get { return GetValue("MyLists"); }
        }

        public override void SetGlobalValue(string value, string name = "")
        {
            // The base write comes first, so the new value is stored even when the follow-up step
            // returns early.
            base.SetGlobalValue(value, name);

            // Exact, case-sensitive match on the property name; calls made with the default empty
            // name never start the conversion.
            if (name == nameof(UseEmailAsUserName))
            {
                SetUseEmailAsUserName(value);
            }
        }

        protected void SetUseEmailAsUserName(string value)
        {
            // Only a case-insensitive "true" continues: "True" runs the conversion, while "false"
            // or any other text returns with nothing more done, so turning the switch off leaves
            // existing usernames as they are.
            if (!value.Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Unique emails are forced on because usernames are about to become emails; calling
            // base writes the value without passing through this override.
            base.SetGlobalValue("true", nameof(RequireUniqueEmail));

            // Resolved through the static DependencyLocator at call time; the class holds no
            // reference to the service.
            var service = DependencyLocator.Current.GetInstance<IStorefrontSecuritySettingsService>();

            // Deactivates accounts that share an email and renames the rest; see
            // StorefrontSecuritySettingsService.
            service.SetUseEmailAsUserName();
        }
    }
}

/*
 * Covers account and role management through string-based calls: password policy queries, user
 * creation and updates, lockout, sign-in state, password reset tokens, general and permanent user
 * tokens, and role membership. The current caller is exposed through Identity and IsAuthenticated.
 * Many mutating operations, such as CreateUser, UpdateUser, DeleteUser, CreateRole and
 * AddUserToRole, return a string whose meaning the implementation defines.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Security
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Security.Principal;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IAuthenticationService : IDependency
    {
        IIdentity Identity { get; }

        /// <summary>
        /// Password policy minimums, each reported as a separate count; IsValidPassword tests a
        /// candidate password.
        /// </summary>
        int MinRequiredPasswordLength();

        int MinRequiredDigits();

        int MinRequiredNonAlphanumericCharacters();

        int MinRequiredLowercaseCharacters();

        int MinRequiredUppercaseCharacters();

        bool UserNameAlreadyExists(string userName);

        bool EmailAlreadyExists(string email);

        bool RequiresUniqueEmail();

        bool AllowOnlyAlphanumericUserNames();

        bool RequiresQuestionAndAnswer();

        bool IsValidPassword(string password);

        string GeneratePassword();

        bool ChangePassword(string userName, string oldPassword, string newPassword);

        string ResetPassword(string userName);

        /// <summary>
        /// Reset flow: this issues a token for a user, VerifyPasswordResetTokenForUser checks it,
        /// and ResetPasswordForUser consumes it together with the new password.
        /// </summary>
        string GeneratePasswordResetToken(string userName);

        string GeneratePasswordResetUrl(string userName, bool isReset);

        bool VerifyPasswordResetTokenForUser(string userName, string resetToken);

        bool ResetPasswordForUser(string userName, string newPassword, string resetToken);

        void SetUserAsAuthenticated(string userName);

        void SetUserAsAuthenticated(string userName, bool isPersistent);

        bool IsAuthenticated();

        bool IsLockedOut(string userName);

        /// <summary>
        /// This overload takes an explicit lockoutEnd; the overload below leaves the end to the
        /// implementation.
        /// </summary>
        void LockUserOut(string userName, DateTimeOffset lockoutEnd);

        void LockUserOut(string userName);

        void UnlockUser(string userName);

        bool ValidateUser(string userName, string password);

        void SignOut();

        string CreateUser(string userName, string email);

        string CreateUser(string userName, string email, string password);

        string UpdateUser(string userName, string newUserName, string email);

        string UpdateUser(string userName, string email);

        string DeleteUser(string userName);

        ReadOnlyCollection<RoleDto> GetAllRoles();

        bool RoleExists(string roleName);

        string CreateRole(string roleName);

        string DeleteRole(string roleName);

        IList<RoleDto> GetRolesForUser(string userName);

        /// <summary>
        /// Batch form of GetRolesForUser; results come back as string collections in a dictionary
        /// rather than as RoleDto objects.
        /// </summary>
        IDictionary<string, IEnumerable<string>> GetRolesForUsers(IEnumerable<string> userNames);

        string AddUserToRole(string userName, string roleName);

        string RemoveUserFromRole(string userName, string roleName);

        bool IsUserInRole(string userName, string roleName);

        IEnumerable<string> GetAllUsersWithRoles(IEnumerable<string> roles);

        string GetIdentityUserNameById(string userId);

        string GetIdentityUserNameById(Guid userId);

        /// <summary>
        /// A token from GenerateUserToken is checked with VerifyUserToken, and one from
        /// GeneratePermanentUserToken with VerifyPermanentUserToken, using the same purpose.
        /// Generation takes purpose before userName, while verification takes userName first.
        /// </summary>
        string GenerateUserToken(string purpose, string userName);

        bool VerifyUserToken(string userName, string purpose, string token);

        string GeneratePermanentUserToken(string purpose, string userName);

        bool VerifyPermanentUserToken(string userName, string purpose, string token);
    }
}

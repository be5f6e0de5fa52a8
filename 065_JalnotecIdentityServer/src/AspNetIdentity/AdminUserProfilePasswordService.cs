/*
 * Keeps a short history of password hashes for admin users so that recent passwords can't be
 * reused. Only names that AdminUserNameHelper treats as admin are looked up. For anyone else,
 * validation passes and storing does nothing. Storing adds the old and new passwords as hashes,
 * then trims the history to four entries, dropping the oldest first.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Security;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Microsoft.AspNet.Identity;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    public class AdminUserProfilePasswordService
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly SqlPasswordHasher SqlPasswordHasher;

        public AdminUserProfilePasswordService(IUnitOfWorkFactory unitOfWorkFactory, SqlPasswordHasher sqlPasswordHasher)
        {
            // One unit of work is taken at construction and shared by every call on this instance.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.SqlPasswordHasher = sqlPasswordHasher;
        }

        public bool ValidatePasswordHistory(string userName, string oldPassword, string newPassword)
        {
            AdminUserProfile adminUserProfile = this.GetAdminUserProfile(userName);
            if (adminUserProfile == null)
            {
                return true;
            }

            // The new password fails if it equals the old one. It also fails if it verifies
            // against any stored hash, since any result other than Failed counts as a match. An
            // empty history passes.
            return oldPassword != newPassword && adminUserProfile.AdminUserProfilePasswords.All(o => this.SqlPasswordHasher.VerifyHashedPassword(o.PasswordHash, newPassword) == PasswordVerificationResult.Failed);
        }

        public void StorePasswordHistory(string userName, string oldPassword, string newPassword)
        {
            AdminUserProfile adminUserProfile = this.GetAdminUserProfile(userName);
            if (adminUserProfile == null)
            {
                return;
            }
            // The old password goes in first, then the new one. Each is skipped when it already
            // matches a stored hash, so a reused value is never stored twice.
            this.HashPasswordAndAddToAdminUserProfilePasswords(oldPassword, adminUserProfile);
            this.HashPasswordAndAddToAdminUserProfilePasswords(newPassword, adminUserProfile);

            IRepository<AdminUserProfilePassword> repository = this.UnitOfWork.GetRepository<AdminUserProfilePassword>();
            // Example: four stored entries plus two new ones make six. Two passes remove the two
            // with the earliest PasswordChangedOn, each removed from the collection and deleted
            // through the repository.
            while (adminUserProfile.AdminUserProfilePasswords.Count > 4)
            {
                AdminUserProfilePassword adminUserProfilePassword = adminUserProfile.AdminUserProfilePasswords.OrderBy(o => o.PasswordChangedOn).FirstOrDefault();
                adminUserProfile.AdminUserProfilePasswords.Remove(adminUserProfilePassword);
                repository.Delete(adminUserProfilePassword);
            }
        }

        private void HashPasswordAndAddToAdminUserProfilePasswords(string password, AdminUserProfile adminUserProfile)
        {
            if (adminUserProfile.AdminUserProfilePasswords.Any(o => this.SqlPasswordHasher.VerifyHashedPassword(o.PasswordHash, password) != PasswordVerificationResult.Failed))
            {
                return;
            }

            string hashPasswordAndSaltPassword = this.SqlPasswordHasher.HashPassword(password);
            // Both entries added in one call get the profile's current PasswordChangedOn.
            adminUserProfile.AdminUserProfilePasswords.Add(new AdminUserProfilePassword
            {
                PasswordHash = hashPasswordAndSaltPassword,
                PasswordChangedOn = adminUserProfile.PasswordChangedOn
            });
        }

        private AdminUserProfile GetAdminUserProfile(string userName)
        {
            if (!AdminUserNameHelper.IsAdminUser(userName))
            {
                return null;
            }

            // The admin prefix is stripped because profiles are stored under the bare user name.
            return this.UnitOfWork.GetTypedRepository<IAdminUserProfileRepository>().GetByUserName(AdminUserNameHelper.RemovePrefix(userName));
        }
    }
}

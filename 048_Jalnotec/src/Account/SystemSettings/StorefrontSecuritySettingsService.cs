/*
 * Converts existing user profiles when storefront sign-in switches to email addresses.
 * SetUseEmailAsUserName takes one unit of work and runs two passes on it in order. First, every
 * profile whose email is shared with another profile is deactivated and logged as a warning. Then
 * each profile with a unique email and a different username is sent a username-changed email and
 * has its username replaced by that email. Both passes work in batches of 100, saving and clearing
 * the unit of work after each batch.
 */
namespace Jalnotec.Account.SystemSettings
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Emails;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public class StorefrontSecuritySettingsService : IStorefrontSecuritySettingsService, IDependency
    {
        private readonly IDependencyLocator _dependencyLocator;
        private readonly IUserNameChangedEmail _userNameChangedEmail;

        public StorefrontSecuritySettingsService(IDependencyLocator dependencyLocator, IUserNameChangedEmail userNameChangedEmail)
        {
            _dependencyLocator = dependencyLocator;
            _userNameChangedEmail = userNameChangedEmail;
        }

        public void SetUseEmailAsUserName()
        {
            var unitOfWork = _dependencyLocator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

            DeactivateAndLogDuplicateUserProfileEmails(unitOfWork);
            SetAllUserProfileUserNamesToEmails(unitOfWork);
        }

        protected void DeactivateAndLogDuplicateUserProfileEmails(IUnitOfWork unitOfWork)
        {
            var totalCount = GetUserProfilesWithNonUniqueEmails(unitOfWork).Count();

            // The bound is inclusive: with 250 duplicates i takes 0, 100 and 200, and with exactly
            // 200 a third, empty batch runs.
            for (var i = 0; i <= totalCount; i = i + 100)
            {
                // Skip(i) is needed because deactivating a profile does not remove it from the
                // duplicate-email query, so each rerun returns the same ordered set.
                var userProfiles = GetUserProfilesWithNonUniqueEmails(unitOfWork).OrderBy(p => p.Email).Skip(i).Take(100);

                foreach (var userProfile in userProfiles)
                {
                    userProfile.IsDeactivated = true;

                    LogHelper.For(this)
                        .Warn(
                            $"Unable to change user {userProfile.UserName}, " +
                            $"duplicate email {userProfile.Email}.");
                }

                unitOfWork.Save();
                unitOfWork.Clear();
            }
        }

        protected void SetAllUserProfileUserNamesToEmails(IUnitOfWork unitOfWork)
        {
            var totalCount = GetUserProfilesWithUniqueEmailsWhereUserNameNotEqualEmail(unitOfWork).Count();

            for (var i = 0; i <= totalCount; i = i + 100)
            {
                // No Skip here: a renamed profile has UserName equal to Email and drops out of
                // this query, so each rerun's first 100 are the next unconverted ones; ToList
                // fixes the batch before it is changed.
                var userProfiles = GetUserProfilesWithUniqueEmailsWhereUserNameNotEqualEmail(unitOfWork).OrderBy(p => p.Email).Take(100).ToList();

                foreach (var userProfile in userProfiles)
                {
                    _userNameChangedEmail.Send(
                        userProfile,
                        userProfile.UserName,
                        userProfile.Email,
                        HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority));

                    userProfile.UserName = userProfile.Email;
                }

                unitOfWork.Save();
                unitOfWork.Clear();
            }
        }

        private IQueryable<UserProfile> GetUserProfilesWithNonUniqueEmails(IUnitOfWork unitOfWork)
        {
            // AsEnumerable loads the whole UserProfile table and groups it in memory; profiles
            // with a null email form one group and count as duplicates when there are two or more.
            return unitOfWork.GetRepository<UserProfile>().GetTable()
                             .AsEnumerable()
                             .GroupBy(o => o.Email)
                             .Where(p => p.Count() > 1)
                             .SelectMany(p => p)
                             .AsQueryable();
        }

        private IQueryable<UserProfile> GetUserProfilesWithUniqueEmailsWhereUserNameNotEqualEmail(IUnitOfWork unitOfWork)
        {
            return unitOfWork.GetRepository<UserProfile>().GetTable()
                             .AsEnumerable()
                             .GroupBy(o => o.Email)
                             .Where(p => p.Count() == 1)
                             .SelectMany(p => p)
                             .Where(p => p.UserName != p.Email)
                             .AsQueryable();
        }
    }
}

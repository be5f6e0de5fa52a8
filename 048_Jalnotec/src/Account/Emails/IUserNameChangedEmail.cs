/*
 * Sends a notice that a user name changed from old to new; the website id may be omitted.
 */
namespace Jalnotec.Account.Emails
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public interface IUserNameChangedEmail : IDependency
    {
        void Send(IUserProfile userProfile, string oldUserName, string newUserName, string baseUrl, Guid? websiteId = null);
    }
}

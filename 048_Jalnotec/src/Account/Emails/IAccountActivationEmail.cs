/*
 * Sends an account activation email for a user profile, with a base URL and optional website id.
 */
namespace Jalnotec.Account.Emails
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public interface IAccountActivationEmail : IDependency
    {
        void Send(IUserProfile userProfile, string baseUrl, Guid? websiteId);
    }
}

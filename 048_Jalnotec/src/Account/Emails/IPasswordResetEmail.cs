/*
 * Sends a password reset email for a user profile, with a base URL and optional website id.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using System;

namespace Jalnotec.Account.Emails
{
    public interface IPasswordResetEmail : IDependency
    {
        void Send(IUserProfile userProfile, string baseUrl, Guid? websiteId);
    }
}

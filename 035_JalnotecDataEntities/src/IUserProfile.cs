/*
 * Exposes a user's read-only identity fields plus settable activation status, last activation
 * email time and password-change flag.
 */
using System;

namespace Jalnotec.Data.Entities
{
    public interface IUserProfile
    {
        string UserName { get; }

        string Email { get; }

        string FirstName { get; }

        string LastName { get; }

        string ActivationStatus { get; set; }

        DateTimeOffset? LastActivationEmailSentOn { get; set; }

        bool IsPasswordChangeRequired { get; set; }
    }
}

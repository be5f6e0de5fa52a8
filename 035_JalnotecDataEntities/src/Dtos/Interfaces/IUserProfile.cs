/*
 * A user profile contract. Its identity fields (user name, email, first and last name) are
 * read-only, while the activation status, the last activation email time and the password-change
 * flag can be set.
 */
using Jalnotec.Core.Interfaces.Data;
using System;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IUserProfile : IEntityDto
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

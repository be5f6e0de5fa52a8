/*
 * Implements ICustomizeEmailModel with an empty UpdateEmailModel body, so a call leaves its
 * argument untouched. Also defines the parameter bag that method takes: user profile, base URL,
 * optional website id, untyped email model and email type.
 */
namespace Jalnotec.Account.Emails
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public sealed class CustomizeEmailModel : ICustomizeEmailModel
    {
        public void UpdateEmailModel(CustomizeEmailModelParameter customizeEmailModelParameter)
        {
        }
    }

    public class CustomizeEmailModelParameter
    {
        public IUserProfile UserProfile { get; set; }

        public string BaseUrl { get; set; }

        public Guid? WebsiteId { get; set; }

        public object EmailModel { get; set; }

        public EmailType EmailType { get; set; }
    }
}

/*
 * Carries a quote id, message text, subject and the recipient's user profile.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using System;

namespace Jalnotec.Rfq.Services.Parameters
{
    public class AddMessageParameter : ParameterBase
    {
        public Guid QuoteId { get; set; }

        public string Message { get; set; }

        public string Subject { get; set; }

        public UserProfile ToUserProfile { get; set; }
    }
}

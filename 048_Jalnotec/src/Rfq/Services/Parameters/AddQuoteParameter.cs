/*
 * Carries an optional quote id, a user id, a note and job quote details.
 */
using Jalnotec.Core.Services;
using System;

namespace Jalnotec.Rfq.Services.Parameters
{
    public class AddQuoteParameter : ParameterBase
    {
        public Guid? QuoteId { get; set; }

        public Guid UserId { get; set; }

        public string Note { get; set; }

        public bool IsJobQuote { get; set; }

        public string JobName { get; set; }
    }
}

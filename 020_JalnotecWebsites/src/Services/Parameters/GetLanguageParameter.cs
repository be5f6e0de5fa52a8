/*
 * Input for one language, whose id must be given to the only constructor.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetLanguageParameter : ParameterBase
    {
        public GetLanguageParameter(Guid languageId)
        {
            this.LanguageId = languageId;
        }

        public Guid LanguageId { get; set; }
    }
}

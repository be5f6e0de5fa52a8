/*
 * Parameter for one language, whose id must be given at construction.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetLanguageParameter : ParameterBase
    {
        public GetLanguageParameter(Guid languageId)
        {
            this.LanguageId = languageId;
        }

        public Guid LanguageId { get; set; }
    }
}

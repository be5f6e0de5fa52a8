/*
 * Holds one language as a LanguageDto paired with a WebsiteLanguageDto.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Websites.Services.Results
{
    public class GetLanguageResult : ResultBase
    {
        public LanguageDto LanguageDto { get; set; }

        public WebsiteLanguageDto WebsiteLanguageDto { get; set; }
    }
}

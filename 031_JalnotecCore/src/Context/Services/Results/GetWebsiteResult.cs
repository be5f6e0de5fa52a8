/*
 * Returns a website DTO together with a microsite string; both are set through the constructor and
 * stay settable.
 */
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Core.Context.Services.Results
{
    public class GetWebsiteResult
    {
        public GetWebsiteResult(WebsiteDto websiteDto, string microsite)
        {
            WebsiteDto = websiteDto;
            Microsite = microsite;
        }

        public WebsiteDto WebsiteDto { get; set; }

        public string Microsite { get; set; }
    }
}

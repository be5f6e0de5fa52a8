/*
 * Paged site-message result that can carry message DTOs and three queries: application messages,
 * translation properties and a SiteMessageDto query. No property is initialized, so each stays
 * null until a handler sets it.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Websites.Services.Results
{
    public class GetSiteMessageCollectionResult : PagingResultBase
    {
        public ICollection<SiteMessageDto> SiteMessages { get; set; }

        public IQueryable<ApplicationMessage> SiteMessagesQuery { get; set; }

        public IQueryable<TranslationProperty> TranslationPropertyQuery { get; set; }

        public IQueryable<SiteMessageDto> SiteMessagesResultQuery { get; set; }
    }
}

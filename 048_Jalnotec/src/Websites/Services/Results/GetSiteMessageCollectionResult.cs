/*
 * Carries paged site message data: the ApplicationMessage query, a TranslationProperty query, a
 * query projected to SiteMessageDto, and the materialized SiteMessages collection. No constructor
 * sets SiteMessages, so it starts null.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Websites.Services.Results
{
    [System.Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public class GetSiteMessageCollectionResult : PagingResultBase
    {
        public ICollection<SiteMessageDto> SiteMessages { get; set; }

        public IQueryable<ApplicationMessage> SiteMessagesQuery { get; set; }

        public IQueryable<TranslationProperty> TranslationPropertyQuery { get; set; }

        public IQueryable<SiteMessageDto> SiteMessagesResultQuery { get; set; }
    }
}

/*
 * Builds the site-message query that the sort and paging handlers later read, pairing each message
 * with its translation rows on Id and ParentId. By default an inner join gives one row per
 * translation and none for an untranslated message. With GetBaseMessages set, each message also
 * keeps its own text as an extra row, so every message appears at least once.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetSiteMessageCollectionHandler
{
    [System.Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    [DependencyName("GetSiteMessageQuery")]
    public sealed class GetSiteMessageQuery : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetSiteMessageCollectionResult Execute(IUnitOfWork unitOfWork, GetSiteMessageCollectionParameter parameter, GetSiteMessageCollectionResult result)
        {
            GetSiteMessageCollectionResult siteMessageCollectionResult = result;
            IQueryable<SiteMessageDto> query;
            // Example: a message with two translations gives two rows here, or three when base
            // messages are requested. A message with no translations gives none here, or one row
            // otherwise.
            if (!parameter.GetBaseMessages)
                query = result.SiteMessagesQuery.Join(result.TranslationPropertyQuery, o => o.Id, p => p.ParentId, (o, p) => new SiteMessageDto()
                {
                    Name = o.Name,
                    Message = p.TranslatedValue,
                    LanguageCode = p.Language.LanguageCode
                });
            else
                query = result.SiteMessagesQuery.GroupJoin(result.TranslationPropertyQuery, o => o.Id, p => p.ParentId, (o, p) => new
                {
                    SiteMessage = new
                    {
                        o.Name,
                        o.Message
                    },
                    Translations = p.DefaultIfEmpty().Where(x => x != null).Select(s => new
                    {
                        s.TranslatedValue,
                        s.Language.LanguageCode
                    })
                }).AsEnumerable().SelectMany(o => o.Translations.Select(p => new SiteMessageDto()
                {
                    Name = o.SiteMessage.Name,
                    Message = p.TranslatedValue,
                    LanguageCode = p.LanguageCode
                }).Concat(new[]
                {
                    new SiteMessageDto()
                    {
                        // The base row carries the untranslated Message with a null LanguageCode,
                        // which sets it apart from the translated rows.
                        Name = o.SiteMessage.Name,
                        Message = o.SiteMessage.Message,
                        LanguageCode = null
                    }
                })).AsQueryable();
            // After AsEnumerable the grouping runs in memory, and AsQueryable only wraps that
            // sequence. Sorting and paging applied to this query by later handlers therefore run
            // in memory too.
            siteMessageCollectionResult.SiteMessagesResultQuery = query;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

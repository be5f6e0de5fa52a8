/*
 * Builds the final site-message projection by joining the filtered messages to their filtered
 * translations, producing one DTO per name, text and language. The parameter's GetBaseMessages
 * flag chooses between two shapes. The projection reads each translation's Language, which relies
 * on the Include added when the translation query was created. The query is stored and not run,
 * because execution happens in the later ExecuteQuery handler.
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
    [DependencyName("GetSiteMessageQuery")]
    public sealed class GetSiteMessageQuery : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        public override int Order => 700;

        public override GetSiteMessageCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetSiteMessageCollectionParameter parameter,
          GetSiteMessageCollectionResult result)
        {
            // Without base messages, an inner join yields one DTO per translation, so messages
            // with no matching translation drop out. With base messages, a group join keeps every
            // message. The pipeline then switches to in-memory evaluation with AsEnumerable and
            // emits each translation plus one extra DTO that holds the message's own text with a
            // null LanguageCode. For example, a message with English and French translations
            // yields three DTOs. If the language filter emptied the translations, the message
            // yields only its base entry. AsQueryable rewraps the in-memory sequence so the later
            // ToList is the same for both branches.
            result.SiteMessagesResultQuery = !parameter.GetBaseMessages ? result.SiteMessagesQuery.Join(result.TranslationPropertyQuery, o => o.Id, p => p.ParentId, (o, p) => new SiteMessageDto { Name = o.Name, Message = p.TranslatedValue, LanguageCode = p.Language.LanguageCode }) : (from o in result.SiteMessagesQuery
                                                                                                                                                                                                                                          join p in result.TranslationPropertyQuery on o.Id equals p.ParentId into g
                                                                                                                                                                                                                                          select new
                                                                                                                                                                                                                                          {
                                                                                                                                                                                                                                              // DefaultIfEmpty followed by the null check leaves
                                                                                                                                                                                                                                              // exactly the matched translations, and an empty
                                                                                                                                                                                                                                              // group stays empty.
                                                                                                                                                                                                                                              SiteMessage = o,
                                                                                                                                                                                                                                              Translations = g.DefaultIfEmpty().Where(x => x != null)
                                                                                                                                                                                                                                          }).AsEnumerable()
                                                                                                                                                                                                                                          .SelectMany(o => o.Translations.Select(p => new SiteMessageDto { Name = o.SiteMessage.Name, Message = p.TranslatedValue, LanguageCode = p.Language.LanguageCode }).Concat(new[] { new SiteMessageDto { Name = o.SiteMessage.Name, Message = o.SiteMessage.Message, LanguageCode = null } }))
                                                                                                                                                                                                                                          .AsQueryable();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

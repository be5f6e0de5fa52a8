/*
 * Creates the two base queries shared by the site-message pipeline. These are the application
 * messages and the translation rows belonging to them. Both are read without change tracking and
 * are narrowed later by ApplyFiltering.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using System.Linq;

namespace Jalnotec.Websites.Services.Handlers.GetSiteMessageCollectionHandler
{
    [DependencyName("GetSupportingQueries")]
    public sealed class GetSupportingQueries : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        public override int Order => 500;

        public override GetSiteMessageCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetSiteMessageCollectionParameter parameter,
          GetSiteMessageCollectionResult result)
        {
            result.SiteMessagesQuery = unitOfWork.GetRepository<ApplicationMessage>().GetTableAsNoTracking();
            // Language is included because the projection reads p.Language.LanguageCode. Only
            // translations whose ParentTable is "applicationMessage" belong to messages.
            result.TranslationPropertyQuery = unitOfWork.GetRepository<TranslationProperty>().GetTableAsNoTracking().Include(o => o.Language).Where(o => o.ParentTable == "applicationMessage");
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

/*
 * Builds the two base queries for the site-message chain: every application message, and every
 * translation property that belongs to application messages. Neither query tracks changes. Later
 * handlers narrow both queries before either one runs.
 */
namespace Jalnotec.Websites.Services.Handlers.GetSiteMessageCollectionHandler
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetSupportingQueries")]
    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public sealed class GetSupportingQueries : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        public override int Order
        {
            // Order 500 puts this first among this chain's handlers, so the filtering at 600 has
            // queries to narrow.
            get { return 500; }
        }

        public override GetSiteMessageCollectionResult Execute(IUnitOfWork unitOfWork, GetSiteMessageCollectionParameter parameter, GetSiteMessageCollectionResult result)
        {
            result.SiteMessagesQuery = unitOfWork.GetRepository<ApplicationMessage>().GetTableAsNoTracking();

            // Include loads each translation's Language along with it, and the ParentTable filter
            // keeps only translation rows for the application message table.
            result.TranslationPropertyQuery = unitOfWork.GetRepository<TranslationProperty>().GetTableAsNoTracking().Include(o => o.Language).Where(o => o.ParentTable == "applicationMessage");

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

/*
 * Runs the site-message result query, stores the rows in SiteMessages, then passes control to the
 * next handler.
 */
namespace Jalnotec.Websites.Services.Handlers.GetSiteMessageCollectionHandler
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ExecuteQuery")]
    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public sealed class ExecuteQuery : HandlerBase<GetSiteMessageCollectionParameter, GetSiteMessageCollectionResult>
    {
        /// <summary>
        /// Order 1000 puts this after the filtering at 600, so the narrowing becomes part of the
        /// query that runs.
        /// </summary>
        public override int Order
        {
            get { return 1000; }
        }

        public override GetSiteMessageCollectionResult Execute(IUnitOfWork unitOfWork, GetSiteMessageCollectionParameter parameter, GetSiteMessageCollectionResult result)
        {
            // This reads SiteMessagesResultQuery rather than the SiteMessagesQuery that the
            // filtering narrows; ToList runs it and builds the list.
            result.SiteMessages = result.SiteMessagesResultQuery.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

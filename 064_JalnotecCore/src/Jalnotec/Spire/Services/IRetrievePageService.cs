namespace Jalnotec.Spire.Services
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Finds the published content pages of the site context's website (written from its callers:
    /// 076's content controllers and navigation filter, the external sign-in's return address, the
    /// sitemap).
    /// </summary>
    public interface IRetrievePageService : IDependency
    {
        RetrievePageResult GetPageByType(IUnitOfWork unitOfWork, ISiteContext siteContext, string type);

        RetrievePageResult GetPageByUrl(IUnitOfWork unitOfWork, ISiteContext siteContext, string url);

        PagesCollectionModel GetPagesByParent(IUnitOfWork unitOfWork, ISiteContext siteContext, Guid parentNodeId);

        IList<PageUrl> GetPublishedPageUrlsByType(IUnitOfWork unitOfWork, ISiteContext siteContext, string type);

        string GetUrlByTypeAndLanguageId(IUnitOfWork unitOfWork, ISiteContext siteContext, string type);
    }
}

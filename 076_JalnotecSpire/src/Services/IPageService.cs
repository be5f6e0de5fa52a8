/*
 * Declares page editing operations within a unit of work supplied by the caller: saving and adding
 * pages or variants, choosing a default variant, reordering, publishing, and listing or restoring
 * versions. The queries return IQueryable, so callers can add filters before they run.
 */
namespace Jalnotec.Spire.Services
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Spire.Models;

    /// <summary>
    /// A save either succeeds or is rejected for a duplicate URL or a duplicate name.
    /// </summary>
    public enum SavePageResult
    {
        Successful,
        DuplicateUrl,
        DuplicateName
    }

    public interface IPageService : IDependency
    {
        /// <summary>
        /// publishOn and skipErrors are optional and default to null and false.
        /// </summary>
        SavePageResult SavePage(IUnitOfWork unitOfWork, PageModel pageModel, bool isVariant, DateTimeOffset? publishOn = null, bool? skipErrors = false);

        void MakeDefaultVariant(IUnitOfWork unitOfWork, Guid pageId);

        bool SaveReorderPages(IUnitOfWork unitOfWork, ISiteContext siteContext, PageReorderModel[] pages);

        bool AddPage(IUnitOfWork unitOfWork, PageModel pageModel, bool isVariant);

        PublishResultModel PublishPages(IUnitOfWork unitOfWork, PublishPageModel publishInfo);

        IQueryable<PublishablePageInfoModel> UnpublishedPagesQuery(IUnitOfWork unitOfWork);
        
        IQueryable<PageVersionInfoModel> PublishedPageVersionsQuery(Guid pageId, IUnitOfWork unitOfWork);

        bool RestorePageVersion(IUnitOfWork unitOfWork, Guid pageVersionId);

        void RestorePage(IUnitOfWork unitOfWork, PageModel pageModel);
    }
}

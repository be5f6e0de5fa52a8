namespace Jalnotec.Spire.Services
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;

    /// <summary>
    /// The tree's conversion of a page state, written from its callers (the part that held it is in no
    /// file): the node's place and the page's variant; the publish status comes after, from the
    /// contexts (SetAdditionalDataBasedOnContext).
    /// </summary>
    public partial class TreeFilterService
    {
        private PageStateModel ConvertToPageStateModel(PageState pageState, IDictionary<Guid, Page> pages, IDictionary<Guid, PageVersion> pageVersions)
        {
            var page = pageState.PageId.HasValue && pages.TryGetValue(pageState.PageId.Value, out var found) ? found : null;
            return new PageStateModel
            {
                Id = pageState.Id,
                DisplayName = pageState.Name,
                NodeId = pageState.NodeId,
                ParentNodeId = pageState.ParentNodeId,
                PageId = pageState.PageId,
                SortOrder = pageState.SortOrder,
                Type = pageState.Type,
                VariantName = page?.VariantName ?? string.Empty,
                IsDefaultVariant = page?.IsDefaultVariant ?? pageState.IsDefaultVariant,
                IsShared = page?.IsShared ?? false,
                AllowedForPageType = page?.AllowedForPageType ?? string.Empty,
                IsWaitingForApproval = pageState.PageId.HasValue && pageVersions.TryGetValue(pageState.PageId.Value, out var version) && version.IsWaitingForApproval
            };
        }
    }
}

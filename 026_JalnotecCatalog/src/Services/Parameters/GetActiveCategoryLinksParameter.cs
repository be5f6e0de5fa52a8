/*
 * Carries the inputs for GetActiveCategoryLinksHandler. These are a selected path for marking and
 * optional pruning, a depth limit, and an optional start category.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Core.Services;

    public class GetActiveCategoryLinksParameter : ParameterBase
    {
        /// <summary>
        /// Leaves MaxDepth null, so the handler falls back to the menu depth setting capped at 3.
        /// </summary>
        public GetActiveCategoryLinksParameter()
        {
            this.SelectedLink = null;
            this.OnlySelectedLink = false;
            this.StartCategoryId = null;
        }

        public GetActiveCategoryLinksParameter(string selectedLink, bool onlySelectedLink, int? maxDepth, Guid? startCategoryId)
        {
            this.SelectedLink = selectedLink;
            this.OnlySelectedLink = onlySelectedLink;
            this.MaxDepth = maxDepth;
            this.StartCategoryId = startCategoryId;
        }

        public string SelectedLink { get; set; }

        public bool OnlySelectedLink { get; set; }

        /// <summary>
        /// Null means the handler picks the depth itself; any given value is used uncapped.
        /// </summary>
        public int? MaxDepth { get; set; }

        public Guid? StartCategoryId { get; set; }
    }
}

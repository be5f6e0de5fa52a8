/*
 * Holds the outcome of a category listing: a maximum depth, a base link, the start category, the
 * found categories and navigation links. NavLinks starts as an empty read-only list, while
 * Categories and StartCategory start null.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Net.Http;

    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Mvc;

    public class GetCategoryCollectionResult : ResultBase
    {
        public int MaxDepth { get; set; }

        public string BaseLink { get; set; }

        public ICategory StartCategory { get; set; }

        public IList<ICategory> Categories { get; set; }

        public ReadOnlyCollection<NavLinkDto> NavLinks { get; set; } = new List<NavLinkDto>().AsReadOnly();
    }
}

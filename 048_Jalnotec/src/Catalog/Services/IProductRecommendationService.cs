/*
 * Declares one obsolete member that returns a string for a Website; its named replacement uses
 * parameter and result objects instead.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services
{
    public interface IProductRecommendationService : IDependency
    {
        [System.Obsolete("Use ICatalogPipeline.GetProductRssFeed instead")]
        string GetProductRssFeed(Website website);
    }
}

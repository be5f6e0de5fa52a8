/*
 * Input for the product filter pipeline: the site context and product search parameter, plus two
 * flags that FormSharedProductFilter copies into the shared filter parameter.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;

    public class FormElasticsearchProductFilterParameter : PipeParameterBase
    {
        #region Constructors and Destructors

        public FormElasticsearchProductFilterParameter(ISiteContext siteContext, ProductSearchParameter productSearchParameter)
        {
            this.SiteContext = siteContext;
            this.ProductSearchParameter = productSearchParameter;
            // Restriction-group filtering stays on unless a caller clears it, and
            // IncludeProductsWithoutCategory keeps the bool default of false.
            this.FormRestrictionGroupFilter = true;
        }

        #endregion

        #region Public Properties

        public ISiteContext SiteContext { get; set; }

        public ProductSearchParameter ProductSearchParameter { get; set; }

        public IElasticsearchQueryBuilder ElasticsearchQueryBuilder { get; set; }

        public bool FormRestrictionGroupFilter { get; set; }

        public bool IncludeProductsWithoutCategory { get; set; }

        #endregion
    }
}

/*
 * Builds up the product query's eager loading before the query is used, as one step in a handler
 * chain for fetching a product collection. Execute always adds vendor, style parent, images, units
 * of measure, warehouse and kit-section data. It adds documents, specifications, replacement
 * products and brand data only when the matching parameter flags ask for them. A caller-supplied
 * delegate may then reshape the query, and the result goes on to the next handler.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("ApplyExpands")]
    public sealed class ApplyExpands : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        /// <summary>
        /// Read on each Execute call for the EnableBrands switch that gates brand loading.
        /// </summary>
        private CatalogGeneralSettings catalogGeneralSettings;

        public ApplyExpands(CatalogGeneralSettings catalogGeneralSettings)
        {
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // ProductWarehouses is included twice so that each ThenInclude chain loads its own
            // branch beneath it: Warehouse then Websites, and the warehouse custom properties.
            result.ProductQuery = result.ProductQuery
                .Include(o => o.Vendor)
                .Include(o => o.StyleParent)
                .Include(o => o.CustomProperties)
                .Include(o => o.ProductImages)
                .Include(o => o.ProductUnitOfMeasures)
                .Include(o => o.ProductWarehouses).ThenInclude(o => o.Warehouse).ThenInclude(o => o.Websites)
                .Include(o => o.ProductWarehouses).ThenInclude(o => o.CustomProperties)
                .Include(o => o.ProductKitSections).ThenInclude(o => o.ProductKitSectionOptions);

            if (parameter.GetDocuments)
            {
                result.ProductQuery = result.ProductQuery.Include(o => o.Documents);
            }

            if (parameter.GetSpecifications)
            {
                result.ProductQuery = result.ProductQuery.Include(o => o.Specifications);
            }

            if (parameter.ReplaceProducts)
            {
                // Each chain restarts from ReplacementProduct so that every listed child of the
                // replacement is loaded.
                result.ProductQuery = result.ProductQuery
                    .Include(o => o.ReplacementProduct).ThenInclude(o => o.CustomProperties)
                    .Include(o => o.ReplacementProduct).ThenInclude(o => o.Vendor)
                    .Include(o => o.ReplacementProduct).ThenInclude(o => o.ProductWarehouses)
                    .Include(o => o.ReplacementProduct).ThenInclude(o => o.ProductUnitOfMeasures)
                    .Include(o => o.ReplacementProduct).ThenInclude(o => o.ProductImages);
            }

            // Both the request flag and the site-wide setting must be true; either one being false
            // skips Brand and ProductLine.
            if (parameter.GetBrand && catalogGeneralSettings.EnableBrands)
            {
                result.ProductQuery = result.ProductQuery
                .Include(p => p.Brand)
                .Include(o => o.ProductLine);
            }

            if (parameter.ModifyQueryDuringApplyExpands != null)
            {
                // The delegate runs after all includes, so it receives the fully expanded query; a
                // null return throws instead of passing null on to the next handler.
                result.ProductQuery = parameter.ModifyQueryDuringApplyExpands(result.ProductQuery) ?? throw new System.InvalidOperationException("Returned query cannot be null.");
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

/*
 * Clears two expansion flags on the shared parameter before handing it to the next handler, so the
 * handlers after this one see the narrowed request. A request that names exactly one product id
 * passes through unchanged. Every other request gets custom properties excluded, and also gets
 * availability excluded when the inventory service setting reads as real-time.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;

    [DependencyName("ExcludeExpandsForCollection")]
    public sealed class ExcludeExpandsForCollection
        : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        #region Fields

        private readonly InventorySettings inventorySettings;

        #endregion

        #region Constructors

        public ExcludeExpandsForCollection(InventorySettings inventorySettings)
        {
            this.inventorySettings = inventorySettings;
        }

        #endregion

        #region Public Properties

        public override int Order => 850;

        #endregion

        #region Public Methods

        public override GetProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result)
        {
            // A null ProductIds makes ?.Count null, which is not equal to 1, so a request without
            // an id list still gets the exclusions below.
            if (parameter.ProductIds?.Count == 1)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The match ignores case; any other setting value leaves ExcludeAvailability as the
            // caller set it.
            if (this.inventorySettings.InventoryService.EqualsIgnoreCase("RealTime"))
            {
                parameter.ExcludeAvailability = true;
            }

            parameter.ExcludeCustomProperties = true;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}

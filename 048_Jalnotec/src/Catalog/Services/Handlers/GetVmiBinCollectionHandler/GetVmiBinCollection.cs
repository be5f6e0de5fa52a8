/*
 * Handlers for one pipeline that returns VMI bins, run in ascending Order: ValidateContext (400)
 * checks settings and the visit count, GetVmiBinQuery (500) builds the bin query, GetVmiLocation
 * (1000) resolves one location, and CreateGetVmiBinResults (1100) turns each bin into a result
 * entry. The handlers share the result object: later stages read result.VmiBins, which must
 * already be populated when they run. Each handler either passes control to NextHandler or stops
 * the chain by returning an error result.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinCollectionHandler
{
    using System;
    using System.Linq;

    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    /// <summary>
    /// Resolves the single VMI location that the request refers to and stores it on the result.
    /// </summary>
    [DependencyName("GetVmiLocation")]
    public sealed class GetVmiLocation : HandlerBase<GetVmiBinCollectionParameter, GetVmiBinCollectionResult>
    {
        private IVmiLocationService vmiLocationService;

        public GetVmiLocation(IVmiLocationService vmiLocationService)
        {
            this.vmiLocationService = vmiLocationService;
        }

        public override int Order => 1000;

        public override GetVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiBinCollectionParameter parameter, GetVmiBinCollectionResult result)
        {
            Guid vmiLocationId;
            // When bin ids are given, the location comes from the loaded bins rather than the
            // parameter. If the bins span two locations, or no bins were loaded, the distinct
            // count is not 1 and the request fails as VmiBinNotFound.
            if (parameter.VmiBinIds.Any())
            {
                var locationsIds = result.VmiBins.Select(o => o.VmiLocationId).Distinct().ToArray();
                if (locationsIds.Length != 1)
                {
                    return this.CreateErrorServiceResult(result, SubCode.VmiBinNotFound, null);
                }

                vmiLocationId = locationsIds.First();
            }
            else
            {
                vmiLocationId = parameter.VmiLocationId;
            }

            var getVmiLocationResult = this.vmiLocationService.GetVmiLocation(new GetVmiLocationParameter(vmiLocationId));
            // A failing location lookup passes its own SubCode and Message through unchanged.
            if (getVmiLocationResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVmiLocationResult.SubCode, getVmiLocationResult.Message);
            }

            // A successful lookup that returns no location is still treated as not found and
            // reuses the VmiBinNotFound subcode.
            if (getVmiLocationResult.VmiLocation == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.VmiBinNotFound, MessageProvider.Current.Vmi_VmiLocationNotFound);
            }

            result.VmiLocation = getVmiLocationResult.VmiLocation;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    /// <summary>
    /// Builds one result entry per bin through the catalog pipeline.
    /// </summary>
    [DependencyName("CreateGetVmiBinResults")]
    public sealed class CreateGetVmiBinResults : HandlerBase<GetVmiBinCollectionParameter, GetVmiBinCollectionResult>
    {
        private Catalog.Services.Pipelines.ICatalogPipeline catalogPipeline;

        public CreateGetVmiBinResults(Catalog.Services.Pipelines.ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order => 1100;

        public override GetVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiBinCollectionParameter parameter, GetVmiBinCollectionResult result)
        {
            // Only bins that have a last order line contribute ids; nulls are filtered out here.
            Guid?[] rushOrderIds = (from o in result.VmiBins where o.LastOrderLineId.HasValue select o.LastOrderLineId).ToArray();
            // Order lines for all bins are fetched in one no-tracking query and mapped from Id to
            // CustomerOrder. When no bin has a last order line, no query runs and null is passed
            // to the pipeline instead of an empty dictionary.
            var rushOrders =
                rushOrderIds.Any()
                    ? unitOfWork.GetRepository<OrderLine>().GetTableAsNoTracking().WhereContains(o => o.Id, rushOrderIds).Select(o => new
                    {
                        o.Id,
                        o.CustomerOrder
                    }).ToDictionary(o => o.Id, o => o.CustomerOrder)
                    : null;

            // The first failing bin stops the loop and returns an error. Entries already added
            // stay in GetVmiBinResults.
            foreach (var vmiBin in result.VmiBins)
            {
                var createGetVmiBinResultResult =
                    this.catalogPipeline.CreateGetVmiBinResult(new Pipelines.Parameters.CreateGetVmiBinResultParameter(vmiBin, parameter.ExpandProduct, rushOrders));
                if (createGetVmiBinResultResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, createGetVmiBinResultResult.SubCode, createGetVmiBinResultResult.Message);
                }

                result.GetVmiBinResults.Add(createGetVmiBinResultResult.GetVmiBinResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    /// <summary>
    /// Runs first (Order 400), so later handlers run only when VMI is enabled.
    /// </summary>
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetVmiBinCollectionParameter, GetVmiBinCollectionResult>
    {
        private Core.SystemSetting.Groups.OrderManagement.OrderManagementGeneralSettings orderManagementSettings;

        public ValidateContext(Core.SystemSetting.Groups.OrderManagement.OrderManagementGeneralSettings orderManagementSettings)
        {
            this.orderManagementSettings = orderManagementSettings;
        }

        public override int Order => 400;

        public override GetVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiBinCollectionParameter parameter, GetVmiBinCollectionResult result)
        {
            if (!this.orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult(result, SubCode.VmiNotEnabled, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            // A NumberOfVisits of zero or less returns the result without an error and without
            // running later handlers, so no query or bins are produced. A null NumberOfVisits
            // continues normally.
            if (parameter.NumberOfVisits.HasValue && parameter.NumberOfVisits.Value <= 0)
            {
                return result;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("GetVmiBinQuery")]
    public sealed class GetVmiBinQuery : HandlerBase<GetVmiBinCollectionParameter, GetVmiBinCollectionResult>
    {
        public override int Order => 500;

        public override GetVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiBinCollectionParameter parameter, GetVmiBinCollectionResult result)
        {
            // Uses the tracking table, unlike the no-tracking order line query in
            // CreateGetVmiBinResults.
            result.VmiBinQuery = unitOfWork.GetRepository<VmiBin>().GetTable();
            // The same ExpandProduct flag is passed to CreateGetVmiBinResult, which reads Product
            // from the bins loaded by this query.
            if (parameter.ExpandProduct)
            {
                result.VmiBinQuery = result.VmiBinQuery.Include(o => o.Product);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

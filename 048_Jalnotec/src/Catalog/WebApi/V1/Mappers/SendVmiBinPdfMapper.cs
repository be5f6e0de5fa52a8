/*
 * Builds the service parameter for sending a VMI bin PDF. The bin-collection mapper first turns
 * the same API parameter into a collection query, and the send parameter wraps that query. The
 * layout, barcode, display and overlay options are then copied across. The result maps to a new
 * empty response model that carries nothing from the service result.
 */
using System;
using System.Net.Http;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WishLists.WebApi.V1.ApiModels;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;

    public class SendVmiBinPdfMapper : ISendVmiBinPdfMapper
    {
        protected readonly IGetVmiBinCollectionMapper GetVmiBinCollectionMapper;

        public SendVmiBinPdfMapper(IGetVmiBinCollectionMapper getVmiBinCollectionMapper)
        {
            this.GetVmiBinCollectionMapper = getVmiBinCollectionMapper;
        }

        public virtual SendVmiBinPdfParameter MapParameter(VmiBinPdfParameter apiParameter, HttpRequestMessage request)
        {
            // VmiBinIds also takes LineIds, replaced by an empty list when null, while LineIds
            // itself may stay null. BaseUrl is the scheme, host and any non-default port of the
            // request URI, or null when the request or its URI is null.
            return new SendVmiBinPdfParameter(this.GetVmiBinCollectionMapper.MapParameter(apiParameter, request))
            {
                LineIds = apiParameter.LineIds,
                VmiBinIds = apiParameter.LineIds ?? new System.Collections.Generic.List<System.Guid>(),
                Layout = apiParameter.Layout,
                BarcodeFormat = apiParameter.BarcodeFormat,
                BarcodeField = apiParameter.BarcodeField,
                DisplayFields = apiParameter.DisplayFields,
                AddOverlay = apiParameter.AddOverlay,
                VmiBinDetailsPageUrl = apiParameter.VmiBinDetailsPageUrl,
                BaseUrl = request?.RequestUri?.GetLeftPart(UriPartial.Authority)
            };
        }

        public virtual VmiBinPdfModel MapResult(SendVmiBinPdfResult serviceResult, HttpRequestMessage request)
        {
            return new VmiBinPdfModel();
        }
    }
}

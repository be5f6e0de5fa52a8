/*
 * Turns a VMI bin count request into a service parameter and turns the service result back into an
 * API model. MapParameter copies the five filter fields across one for one. MapResult lets the
 * object mapper copy the result's fields, then sets a link built from the "VmiBinCountV1" route.
 * Both methods are virtual, so a subclass can change either direction alone.
 */
using System.Net.Http;

using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

using ParameterMapping = Jalnotec.Catalog.WebApi.V1.ApiModels.VmiBinCountParameter;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetVmiBinCountMapper : IGetVmiBinCountMapper
    {
        #region Constructors

        public GetVmiBinCountMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
        {
            UrlHelper = urlHelper;
            ObjectToObjectMapper = objectToObjectMapper;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads every field straight from vmiBinCountParameter, so a null argument throws at the
        /// first member access. The request is not consulted.
        /// </summary>
        public virtual GetVmiBinCountParameter MapParameter(ParameterMapping vmiBinCountParameter, HttpRequestMessage request)
        {
            return new GetVmiBinCountParameter
            {
                IsBelowMinimum = vmiBinCountParameter.IsBelowMinimum,
                NumberOfTimesMinQtyReached = vmiBinCountParameter.NumberOfTimesMinQtyReached,
                NumberOfPreviousOrders = vmiBinCountParameter.NumberOfPreviousOrders,
                NumberOfVisits = vmiBinCountParameter.NumberOfVisits,
                VmiLocationId = vmiBinCountParameter.VmiLocationId
            };
        }

        public virtual VmiBinCountModel MapResult(GetVmiBinCountResult serviceResult, HttpRequestMessage request)
        {
            // The object mapper fills the model from the service result before the Uri is set.
            var vmiBinCountModel = ObjectToObjectMapper.Map<GetVmiBinCountResult, VmiBinCountModel>(serviceResult);
            // Uri is assigned after mapping, so it replaces any value the mapper copied. No route
            // values are passed, so the link carries no location or filter values.
            vmiBinCountModel.Uri = UrlHelper.Link("VmiBinCountV1", null, request);

            return vmiBinCountModel;
        }

        #endregion

        #region Protected Properties

        protected readonly IUrlHelper UrlHelper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        #endregion
    }
}

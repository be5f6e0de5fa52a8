/*
 * Translates between the requisition list endpoint and the service. MapParameter copies API query
 * fields onto a new service parameter. MapResult builds the response by mapping each requisition
 * through the single-requisition mapper. It then adds a self link and next and previous page
 * links. GetLink builds those page links and returns an empty string for page 0 or any page beyond
 * TotalPages.
 */
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;
using Jalnotec.Requisition.WebApi.V1.ApiModels;
using Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces;
using Net = System.Net.Http;

namespace Jalnotec.Requisition.WebApi.V1.Mappers
{
    public class GetRequisitionCollectionMapper : IGetRequisitionCollectionMapper
    {
        protected readonly IGetRequisitionMapper GetRequisitionMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetRequisitionCollectionMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper,
            IGetRequisitionMapper getRequisitionMapper)
        {
            this.GetRequisitionMapper = getRequisitionMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetRequisitionCollectionParameter MapParameter(RequisitionCollectionParameter apiParameter, Net.HttpRequestMessage request)
        {
            var serviceParameter = new GetRequisitionCollectionParameter();

            // A null API parameter is accepted and yields a service parameter with its default
            // values.
            if (apiParameter != null)
            {
                this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);
            }

            return serviceParameter;
        }

        public virtual RequisitionCollectionModel MapResult(GetRequisitionCollectionResult serviceResult, Net.HttpRequestMessage request)
        {
            var result = new RequisitionCollectionModel
            {
                Pagination = new PaginationModel(serviceResult)
            };

            foreach (var getRequisitionResult in serviceResult.GetRequisitionResults)
            {
                result.Requisitions.Add(GetRequisitionMapper.MapResult(getRequisitionResult, request));
            }

            result.Uri = UrlHelper.Link("RequisitionsV1", null, request);
            // Example: on page 1 of 3 the next link points at page 2, and the previous link is
            // empty because page 0 is rejected. On page 3 of 3 the next link is empty.
            result.Pagination.NextPageUri = GetLink(serviceResult, request, result.Pagination.Page + 1);
            result.Pagination.PrevPageUri = GetLink(serviceResult, request, result.Pagination.Page - 1);

            return result;
        }

        protected virtual string GetLink(GetRequisitionCollectionResult serviceResult, Net.HttpRequestMessage request, int page)
        {
            if (page == 0 || page > serviceResult.TotalPages)
            {
                return string.Empty;
            }

            // Reusing the result's page size keeps each linked page the same size as the current
            // one.
            var parameter = new { pageSize = serviceResult.PageSize, page };
            return UrlHelper.Link("RequisitionsV1", parameter, request);
        }
    }
}

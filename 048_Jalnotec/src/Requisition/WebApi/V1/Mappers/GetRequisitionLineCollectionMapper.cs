/*
 * Converts between the requisition lines endpoint and the service. MapParameter builds the service
 * parameter around the requested requisition id and copies the remaining fields onto it. MapResult
 * maps each line through the single-line mapper. It then adds a self link and next and previous
 * page links via GetLink.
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
    public class GetRequisitionLineCollectionMapper : IGetRequisitionLineCollectionMapper
    {
        protected readonly IGetRequisitionLineMapper GetRequisitionLineMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetRequisitionLineCollectionMapper(
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper,
            IGetRequisitionLineMapper getRequisitionLineMapper)
        {
            this.GetRequisitionLineMapper = getRequisitionLineMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetRequisitionLineCollectionParameter MapParameter(RequisitionLineCollectionParameter apiParameter, Net.HttpRequestMessage request)
        {
            // apiParameter is read here before any check, so this method expects a non-null
            // parameter, unlike the requisition collection mapper.
            var serviceParameter = new GetRequisitionLineCollectionParameter(apiParameter.RequisitionId);
            this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);

            return serviceParameter;
        }

        public virtual RequisitionLineCollectionModel MapResult(GetRequisitionLineCollectionResult serviceResult, Net.HttpRequestMessage request)
        {
            var result = new RequisitionLineCollectionModel
            {
                Pagination = new PaginationModel(serviceResult),
            };

            // Lines are added in the order the service result holds them.
            foreach (var getRequisitionLineResult in serviceResult.GetRequisitionLineResults)
            {
                result.RequisitionLines.Add(GetRequisitionLineMapper.MapResult(getRequisitionLineResult, request));
            }

            result.Uri = UrlHelper.Link("RequisitionLinesV1", null, request);
            result.Pagination.NextPageUri = GetLink(serviceResult, request, result.Pagination.Page + 1);
            result.Pagination.PrevPageUri = GetLink(serviceResult, request, result.Pagination.Page - 1);

            return result;
        }

        protected virtual string GetLink(GetRequisitionLineCollectionResult serviceResult, Net.HttpRequestMessage request, int page)
        {
            // Page 0, which is the previous page of page 1, and any page above TotalPages give an
            // empty string. For example, page 2 of 2 gets no next link.
            if (page == 0 || page > serviceResult.TotalPages)
            {
                return string.Empty;
            }

            // The result's page size is carried into the link so the linked page keeps the same
            // size.
            var parameter = new { pageSize = serviceResult.PageSize, page };
            return UrlHelper.Link("RequisitionLinesV1", parameter, request);
        }
    }
}

/*
 * Turns a ship-to list request into the service's query parameter, and turns the service's paged
 * result back into a ShipToCollectionModel. MapParameter must run before MapResult on the same
 * instance, because it stores the incoming query in a field. GetLink reads that field to rebuild
 * the self, previous and next links with the same query. Each ship-to in the result is converted
 * by the single ship-to mapper.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using AutoMapper;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    public class GetShipToCollectionMapper : IGetShipToCollectionMapper
    {
        protected readonly IGetShipToMapper GetShipToMapper;
        protected readonly IUrlHelper UrlHelper;
        /// <summary>
        /// Instance state written by MapParameter and read by GetLink, so the links always reflect
        /// whichever query was mapped last on this instance.
        /// </summary>
        private ShipToCollectionParameter shipToCollectionParameter;

        public GetShipToCollectionMapper(IGetShipToMapper getShipToMapper, IUrlHelper urlHelper)
        {
            this.GetShipToMapper = getShipToMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetShipToCollectionParameter MapParameter(ShipToCollectionParameter parameter, HttpRequestMessage request)
        {
            this.shipToCollectionParameter = parameter;

            // Lower-cases each value and splits it on commas, so "Validation,Approvals" gives
            // "validation" and "approvals". A missing value gives an empty array. Entries keep any
            // surrounding spaces, so only exact names match.
            var expands = parameter?.Expand?.ToLower().Split(new[] { ',' }) ?? Array.Empty<string>();
            var exclusions = parameter?.Exclude?.ToLower().Split(new[] { ',' }) ?? Array.Empty<string>();

            // Each exclusion can come from an "exclude" word in expand or from the plain name in
            // exclude, so expand=excludeonetime and exclude=onetime both set ExcludeOneTime.
            // Create-new is also excluded whenever "validation" is not expanded. The filter is
            // URL-decoded before it is passed on.
            var serviceParameter = new GetShipToCollectionParameter
            {
                BillToId = parameter?.BillToId.ToCurrentOrGuid(),
                GetValidation = expands.Contains("validation"),
                GetApprovalCounts = expands.Contains("approvals"),

                ExcludeShowAll = expands.Contains("excludeshowall") || exclusions.Contains("showall"),
                
                ExcludeCreateNew = expands.Contains("excludecreatenew") || exclusions.Contains("createnew") || !expands.Contains("validation"),

                ExcludeBillTo = expands.Contains("excludebillto") || exclusions.Contains("billto"),
                
                ExcludeOneTime = expands.Contains("excludeonetime") || exclusions.Contains("onetime"),

                AssignedOnly = expands.Contains("assignedonly"),
                Filter = HttpUtility.UrlDecode(parameter?.Filter),
                Page = parameter?.Page,
                PageSize = parameter?.PageSize,
                Sort = parameter?.Sort
            };

            return serviceParameter;
        }

        /// <summary>
        /// Builds the self link for the service's current page, then adds previous and next links
        /// only where those pages exist. For page 1 of 3 only NextPageUri is set, and for page 3 of
        /// 3 only PrevPageUri is set.
        /// </summary>
        public virtual ShipToCollectionModel MapResult(GetShipToCollectionResult serviceResult, HttpRequestMessage request)
        {
            var resourceParameter = new ShipToCollectionModel
            {
                Uri = GetLink(serviceResult, request, serviceResult.Page),
                Pagination = new PaginationModel(serviceResult)
            };

            if (serviceResult.Page > 1)
            {
                resourceParameter.Pagination.PrevPageUri = GetLink(serviceResult, request, serviceResult.Page - 1);
            }

            if (serviceResult.Page < serviceResult.TotalPages)
            {
                resourceParameter.Pagination.NextPageUri = GetLink(serviceResult, request, serviceResult.Page + 1);
            }

            // GetShipToMapper.MapResult returns null for a result without a bill-to, and such a
            // null is added to the list as it is.
            foreach (var shipTo in serviceResult.GetShipToResults)
            {
                resourceParameter.ShipTos.Add(GetShipToMapper.MapResult(shipTo, request));
            }

            return resourceParameter;
        }

        /// <summary>
        /// Rebuilds the ShipTosV1 route from the stored raw query, which holds the undecoded
        /// filter, and varies only the page. The page goes into a link only when the query gave a
        /// PageSize. Without one, every link leaves the page out.
        /// </summary>
        protected virtual string GetLink(GetShipToCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            var link = UrlHelper.Link(
                "ShipTosV1",
                new
                {
                    billToId = shipToCollectionParameter?.BillToId,
                    expand = shipToCollectionParameter?.Expand,
                    exclude = shipToCollectionParameter?.Exclude,
                    filter = shipToCollectionParameter?.Filter,
                    sort = shipToCollectionParameter?.Sort,
                    pageSize = shipToCollectionParameter?.PageSize,
                    page = shipToCollectionParameter?.PageSize != null ? (int?)page : null
                },
                request);
            return link;
        }
    }
}

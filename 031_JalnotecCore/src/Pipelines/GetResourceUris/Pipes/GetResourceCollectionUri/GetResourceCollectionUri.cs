/*
 * Builds the current, previous-page and next-page links for a paged resource collection and stores
 * them on the pipeline result. Execute picks one base URI, then calls GetLink up to three times on
 * that same UriBuilder. Each call rewrites the builder's query, so each later link starts from the
 * query the earlier call left.
 */
using System;
using System.Linq;
using System.Web;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Pipelines.GetResourceUris.Parameters;
using Jalnotec.Core.Pipelines.GetResourceUris.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Core.Pipelines.GetResourceUris.Pipes.GetResourceCollectionUri
{
    public sealed class GetResourceCollectionUri : IPipe<GetResourceCollectionUriParameter, GetResourceCollectionUriResult>
    {
        private readonly IUrlHelper urlHelper;

        public GetResourceCollectionUri(IUrlHelper urlHelper)
        {
            this.urlHelper = urlHelper;
        }

        public int Order => 100;

        public GetResourceCollectionUriResult Execute(IUnitOfWork unitOfWork, GetResourceCollectionUriParameter parameter, GetResourceCollectionUriResult result)
        {
            var fromUrlHelper = this.urlHelper.Link(parameter.RouteName, parameter.RouteValues, parameter.Request)?.ToLower() ?? string.Empty;

            UriBuilder uriBuilder;

            // The route link is used only when it resolves and its path differs from the request
            // path. Otherwise the request URI, query included, is the base.
            if (!fromUrlHelper.IsBlank() && !new UriBuilder(fromUrlHelper).Path.EqualsIgnoreCase(parameter.Request.RequestUri.AbsolutePath))
            {
                uriBuilder = new UriBuilder(fromUrlHelper);
            }
            else
            {
                uriBuilder = new UriBuilder(parameter.Request.RequestUri);
            }

            result.ResourceCollectionUri = this.GetLink(parameter.Page, parameter.PageSize, uriBuilder);
            // A previous link exists only from page 2 on, and a next link only while Page is below
            // NumberOfPages, so zero pages yields neither.
            result.PrevPageResourceCollectionUri = parameter.Page > 1
                ? this.GetLink(parameter.Page - 1, parameter.PageSize, uriBuilder)
                : null;
            result.NextPageResourceCollectionUri = parameter.Page < parameter.NumberOfPages
                ? this.GetLink(parameter.Page + 1, parameter.PageSize, uriBuilder)
                : null;

            return result;
        }

        private string GetLink(int page, int pageSize, UriBuilder uri)
        {
            var query = HttpUtility.ParseQueryString(uri.Query.ToLower());
            // Page 1 stays implicit unless the query already has a page key. With Page 2, the
            // first call writes page=2, so the previous-link call finds that key and writes page=1
            // explicitly.
            if (page != 1 || query.AllKeys.Contains("page"))
            {
                query["page"] = page.ToString();
            }

            // An existing pagesize value is overwritten, but pagesize is never added.
            if (query.AllKeys.Contains("pagesize"))
            {
                query["pagesize"] = pageSize.ToString();
            }

            uri.Query = query.ToString().TrimStart('?');

            var url = uri.Uri.ToString().ToLower();
            return url;
        }
    }
}

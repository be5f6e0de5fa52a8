using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetCatalogPageMapper : IGetCatalogPageMapper
    {
        protected readonly IEntityTranslationService EntityTranslationService;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;

        public GetCatalogPageMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper,
            IEntityTranslationService entityTranslationService, ICatalogPathBuilder catalogPathBuilder)
        {
            this.EntityTranslationService = entityTranslationService;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
            this.CatalogPathBuilder = catalogPathBuilder;
        }

        protected string Path { get; set; }

        /// <summary>
        /// The path is stored on the instance for use during result mapping, so one instance must
        /// not serve two requests at once.
        /// </summary>
        public virtual GetCatalogPageParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            this.Path = apiParameter;
            // A missing request, or a header not exactly "XMLHttpRequest", counts as a normal page
            // load.
            var isAjaxRequest = request != null
                                && request.Headers.TryGetValues("x-requested-with", out var headers)
                                && headers.FirstOrDefault() == "XMLHttpRequest";

            return new GetCatalogPageParameter(apiParameter)
            {
                GetSubCategories = true,
                SetStructuredPageData = !isAjaxRequest
            };
        }

        /// <summary>
        /// Returns the first value that is not blank, as a CDN link; if all are blank it returns an
        /// empty string, which is not rewritten.
        /// </summary>
        private string GetFirstNonEmptyString(params string[] values)
        {
            foreach (string str in values)
            {
                if (!str.IsBlank())
                    return this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(str);
            }
            return string.Empty;
        }
    }
}

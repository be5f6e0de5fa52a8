/*
 * Sets result.MaxResults from the caller's MaxResults and caps it at 25. If the caller's value is
 * zero or negative, the storefront default page size is used instead.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetTopSellerProducts
{
    public sealed class SetMaxResults : IPipe<GetTopSellerProductsParameter, GetTopSellerProductsResult>
    {
        private readonly StorefrontApiSettings storefrontApiSettings;

        public SetMaxResults(StorefrontApiSettings storefrontApiSettings)
        {
            this.storefrontApiSettings = storefrontApiSettings;
        }

        public int Order => 200;

        public GetTopSellerProductsResult Execute(
            IUnitOfWork unitOfWork,
            GetTopSellerProductsParameter parameter,
            GetTopSellerProductsResult result)
        {
            var maxResults = parameter.MaxResults > 0 ? parameter.MaxResults : this.storefrontApiSettings.DefaultPageSize;

            // The cap also applies to the default. A parameter of 0 with a default page size of 40
            // gives 25, while a parameter of 12 gives 12.
            if (maxResults > 25)
            {
                maxResults = 25;
            }

            result.MaxResults = maxResults;

            return result;
        }
    }
}

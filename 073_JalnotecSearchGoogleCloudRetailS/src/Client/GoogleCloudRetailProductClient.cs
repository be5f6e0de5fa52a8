/*
 * Pushes products into a Google Cloud Retail catalog branch and deletes them by resource name. A
 * single create wraps its product in a one-item list and goes through CreateManyAsync.
 * CreateManyAsync converts the products, sends them as one inline import to the branch named by
 * the settings, and waits for the long-running import to finish. Each call builds a new
 * ProductServiceClient through a stored factory, using the credentials JSON from the settings.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Google.Api.Gax;
using Google.Cloud.Retail.V2;
using Google.Protobuf.Collections;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product;
using Jalnotec.Search.GoogleCloudRetailSearch.Settings;
using Product = Google.Cloud.Retail.V2.Product;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    using System.Collections.Generic;

    using Google.Api.Gax;
    using Google.Cloud.Retail.V2;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product;
    using Jalnotec.Search.GoogleCloudRetailSearch.Settings;

    using Newtonsoft.Json;

    using Product = global::Google.Cloud.Retail.V2.Product;

    public class GoogleCloudRetailProductClient : IGoogleCloudRetailProductClient
    {
        /// <summary>
        /// Settings are read at two points: the client factory takes the credentials from them, and
        /// CreateManyAsync takes the four parts of the branch name from them.
        /// </summary>
        private readonly NorsaViaSearchSettings dc;

        private readonly Func<ProductServiceClient> getClient;

        public GoogleCloudRetailProductClient(NorsaViaSearchSettings settings)
        {
            this.dc = settings;

            // The factory runs on every call, so the credentials JSON is parsed and a client is
            // built each time. A malformed credential string therefore fails on the first service
            // call, not in the constructor.
            this.getClient = () =>
            new ProductServiceClientBuilder
            {
                GoogleCredential = global::Google.Apis.Auth.OAuth2.GoogleCredential.FromJson(this.dc.GoogleCredentials)
            }.Build();
        }

        public Task<GoogleCloudRetailProductsResponse> CreateAsync(CreateProductRequest request, CancellationToken? cancellationToken = null)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (request.Product == null)
            {
                throw new ArgumentNullException(nameof(request.Product));
            }

            // The null checks above matter because ToGoogleProducts skips null entries without an
            // error, so a null product would otherwise become an empty import.
            return this.CreateManyAsync(new CreateManyProductRequest { Products = new List<GoogleCloudRetailSearchProduct> { request.Product } }, cancellationToken);
        }

        /// <summary>
        /// Products is not checked for null here: ToGoogleProducts turns a null collection into an
        /// empty list, so an import with zero products is still sent.
        /// </summary>
        public async Task<GoogleCloudRetailProductsResponse> CreateManyAsync(CreateManyProductRequest request, CancellationToken? cancellationToken = null)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            var client = getClient();

            var productInlineSource = new ProductInlineSource();

            productInlineSource.Products.Add(this.ToGoogleProducts(request.Products));

            // The parent resource is the branch built from project, location, catalog and branch
            // settings, and the products travel inline in the request rather than from storage.
            var operation = await client.ImportProductsAsync(new ImportProductsRequest
            {
                ParentAsBranchName = new BranchName(
                                         this.dc.ProjectId,
                                         this.dc.Location,
                                         this.dc.CatalogId,
                                         this.dc.Branch),

                InputConfig = new ProductInputConfig { ProductInlineSource = productInlineSource }
            });

            // poll until completed
            operation = await operation.PollUntilCompletedAsync();

            // The operation has already completed at this point, so Success reflects whether it
            // faulted. The operation itself is returned so callers can inspect its result or
            // error.
            return new GoogleCloudRetailProductsResponse
                   {
                       Success = !operation.IsFaulted,
                       Operation = operation
                   };
        }

        public async Task DeleteAsync(ProductDeleteRequest request, CancellationToken? cancellationToken = null)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            var client = getClient();

            // ProductName is passed unchanged as the resource name of the product to delete.
            await client.DeleteProductAsync(new DeleteProductRequest { Name = request.ProductName });
        }

        /// <summary>
        /// A null collection yields an empty list and null entries are skipped. Null strings become
        /// empty strings because protobuf string fields do not accept null.
        /// </summary>
        private RepeatedField<Product> ToGoogleProducts(ICollection<GoogleCloudRetailSearchProduct> products)
        {
            var result = new RepeatedField<Product>();

            if (products == null)
            {
                return result;
            }

            foreach (var product in products)
            {
                if (product != null)
                {
                    var p = new Product
                            {
                                Id = product.Id ?? string.Empty,
                                Title = product.Title ?? string.Empty,
                                Uri = product.Uri ?? string.Empty,
                                Description = product.Description ?? string.Empty,
                                Name = product.Name ?? string.Empty,
                                Type = product.Type,
                                PrimaryProductId = product.PrimaryProudctId ?? string.Empty
                            };
                    // The attribute map, image list and category list are added as given, so each
                    // product is expected to carry non-null collections.
                    p.Attributes.Add(product.Attributes);
                    p.Images.Add(product.Images);
                    p.Categories.Add(product.GoogleCategories);
                    // PriceInfo is assigned directly, so a null value leaves the product without
                    // price information.
                    p.PriceInfo = product.PriceInfo;

                    result.Add(p);
                }
            }

            return result;
        }
    }
}

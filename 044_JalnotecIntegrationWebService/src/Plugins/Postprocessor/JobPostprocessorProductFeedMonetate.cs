/*
 * Builds a Monetate catalog XML feed from every product in the product repository and sends it out
 * through the base class's FtpXml. For each product it gathers the category tree from
 * IProductRepository, the SKU and a primary image. It maps these into product and category DTOs
 * and joins product and image paths onto the job's BaseUrl parameter. The catalog is serialized
 * once, after the loop, so nothing is sent until every product has been mapped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.Extensions;
using Jalnotec.Integration.WebService.PlugIns.Dtos.Monetate;
using Jalnotec.Integration.WebService.Resources;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("ProductFeedMonetate")]
    public class JobPostprocessorProductFeedMonetate : JobPostprocessorProductFeedBase, Interfaces.IJobPostprocessor
    {
        public JobPostprocessorProductFeedMonetate(IUnitOfWorkFactory unitOfWorkFactory, ICatalogPathBuilder catalogPathBuilder)
            : base(unitOfWorkFactory, catalogPathBuilder)
        {
        }

        public Interfaces.IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            // BaseUrl is read once and prefixed to every product URL and to every image path that
            // is not absolute.
            var baseUrl = this.GetParameter(IntegrationJob, JobParameters.BaseUrl);

            var catalog = new catalog();
            var products = new List<product>();

            foreach (Product product in this.UnitOfWork.GetRepository<Product>().GetTable()) 
            {
                var categories = new List<PlugIns.Dtos.Monetate.category>();

                foreach (Category category in this.UnitOfWork.GetTypedRepository<IProductRepository>().CategoryTree(product)) 
                {
                    var categoryDto = new PlugIns.Dtos.Monetate.category
                    {
                        category_id = category.Id.ToString().Replace("-", string.Empty),
                        category_name = category.ShortDescription,
                    };

                    categories.Add(categoryDto);
                }

                var skus = new List<string>();
                // A null or empty SKU leaves the list empty, which later becomes a null skus
                // array.
                if (!string.IsNullOrEmpty(product.Sku))
                {
                    skus.Add(product.Sku);
                }

                string primaryImage = string.Empty;
                if (product.PrimaryImage != null) 
                {
                    // The small image path wins unless it is blank, in which case the medium path
                    // is used even if it is blank too.
                    primaryImage = product.PrimaryImage.SmallImagePath.IsBlank() ? product.PrimaryImage.MediumImagePath : product.PrimaryImage.SmallImagePath;
                }

                var productDto = new product
                {
                    product_id = product.Id.ToString().Replace("-",string.Empty),
                    product_name = product.ShortDescription,
                    url = baseUrl + this.GetProductUrl(product),
                    product_image_url = primaryImage.StartsWithIgnoreCase("http") ? primaryImage : baseUrl + primaryImage,
                    categories = categories.Count == 0 ? null : categories.ToArray(),
                    skus = skus.Count == 0 ? null : skus.ToArray(),
                    product_description = product.ErpDescription,
                };

                products.Add(productDto);
            }

            catalog.product = products.ToArray();

            var returnXml = SerializeObject(catalog);
            this.FtpXml(this.IntegrationJob, returnXml, $@"/{this.GetFeedName()}.xml");
        }

        public void Cancel()
        {
        }
    }
}

/*
 * Creates the feed item that every later item pipe fills in, taking its title, description, dates,
 * identifier and keywords straight from the product. Its Order of 100 is the lowest among the item
 * pipes. The later pipes dereference result.ProductRssFeedItem and add to its CategoryString and
 * Attributes lists, so all three must be created here.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class InitializeProductRssFeedItem : IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        public int Order
        {
            get
            {
                return 100;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // PubDate calls ToString on the nullable ActivateOn, which gives an empty string when
            // there is no value, whereas Start falls back to null. End is derived from
            // DeactivateOn the same way. The ProductId attribute is seeded first so it comes
            // before anything PopulateAttributes appends. Tags is null rather than blank when
            // MetaKeywords is blank.
            result.ProductRssFeedItem = new ProductRssFeedItem
            {
                Title = parameter.Product.ShortDescription,
                Description = parameter.Product.ShortDescription,
                PubDate = parameter.Product.ActivateOn.ToString(),
                Guid = parameter.Product.ErpNumber,
                CategoryString = new List<string>(),
                Variants = new List<ProductRssFeedVariant>(),
                Attributes = new List<ProductRssFeedAttribute> { new ProductRssFeedAttribute("ProductId", parameter.Product.Id.ToString()) },
                Tags = parameter.Product.MetaKeywords.IsNotBlank() ? parameter.Product.MetaKeywords : null,
                Start = parameter.Product.ActivateOn.HasValue ? parameter.Product.ActivateOn.GetValueOrDefault().ToString() : null,
                End = parameter.Product.DeactivateOn.HasValue ? parameter.Product.DeactivateOn.GetValueOrDefault().ToString() : null,
            };
            return result;
        }
    }
}

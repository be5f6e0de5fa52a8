/*
 * Pipeline step that turns each child of the already built search product into a Retail variant
 * and appends it to result.Variants. A child is used only if it is a
 * GoogleCloudRetailSearchChildProduct and a variant record with the same Id exists. For each such
 * child it builds text attributes for visibility, restriction groups and grouped GRS attributes.
 * It also adds two images with fallbacks and links the variant to its parent through the parent's
 * id and categories. When no search product has been built yet, the result passes through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Cloud.Retail.V2;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Results;
using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index;
using PriceInfo = Google.Cloud.Retail.V2.PriceInfo;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Pipes.CreateGoogleCloudRetailProduct
{
    using Jalnotec.Search.GoogleCloudRetailSearch.Models;

    public sealed class GetVariants : IPipe<CreateGoogleCloudRetailSearchProductParameter, CreateGoogleCloudRetailSearchProductResult>
    {
        /// <summary>
        /// Catalog settings supply the fallback small and medium image paths used when a variant
        /// has none.
        /// </summary>
        private CatalogGeneralSettings db;

        public GetVariants(CatalogGeneralSettings catalogSettings)
        {
            this.db = catalogSettings;
        }

        public int Order => 200;

        public CreateGoogleCloudRetailSearchProductResult Execute(IUnitOfWork unitOfWork, CreateGoogleCloudRetailSearchProductParameter parameter, CreateGoogleCloudRetailSearchProductResult result)
        {
            // SearchProduct must already have been filled by an earlier step; without it there are
            // no children to turn into variants.
            if (result.SearchProduct == null)
            {
                return result;
            }

            foreach (var childProduct in result.SearchProduct.ChildProducts)
            {
                if (childProduct is not GoogleCloudRetailSearchChildProduct)
                {
                    continue;
                }

                // Matches by comparing the variant Id's string form with the child's Id; the first
                // match wins, and a child with no match adds no variant.
                var variant = result.SearchProduct.VariantChildren.FirstOrDefault(x => x.Id.ToString() == childProduct.Id);

                if (variant == null)
                {
                    continue;
                }

                var attributes = new Dictionary<string, CustomAttribute>();
                // Only an empty visibility is replaced with "Show"; a null value is not equal to
                // string.Empty and is passed on unchanged.
                attributes.AddText("DefaultVisibility".ToCamelCase(), ((GoogleCloudRetailSearchChildProduct)childProduct).DefaultVisibility == string.Empty ? "Show" : ((GoogleCloudRetailSearchChildProduct)childProduct).DefaultVisibility);
                attributes.AddText("RestrictionGroups".ToCamelCase(), ((GoogleCloudRetailSearchChildProduct)childProduct).RestrictionGroups);

                // Grouping merges repeated keys into one multi-valued attribute; for example,
                // entries ("Color", "Red") and ("Color", "Blue") become one attribute whose Text
                // holds ["Red", "Blue"]. Dictionary.Add throws if the derived field name equals a
                // key already in the dictionary.
                foreach (var grs in ((GoogleCloudRetailSearchChildProduct)childProduct).GrsAttributes.GroupBy(k => k.Key))
                {
                    attributes.Add(
                        grs.Key.ToCamelCase().GrsAttributeFieldName(),
                        new CustomAttribute { Text = { grs.Select(o => o.Value).ToArray() } });
                }

                var images = new List<Google.Cloud.Retail.V2.Image>();

                // Each path falls back in order: variant path, then catalog setting, then a fixed
                // placeholder URI. So every variant gets exactly two images, small first and
                // medium second.
                string smallImagePath = !string.IsNullOrEmpty(variant.SmallImagePath)
                                            ? variant.SmallImagePath
                                            : (!string.IsNullOrEmpty(db.NotFoundSmallImagePath)
                                                ? db.NotFoundSmallImagePath
                                                : "https://UnknownSmallImageUri");

                string mediumImagePath = !string.IsNullOrEmpty(variant.MediumImagePath)
                                         ? variant.MediumImagePath
                                         : (!string.IsNullOrEmpty(db.NotFoundMediumImagePath)
                                             ? db.NotFoundMediumImagePath
                                             : "https://UnknownMediumImageUri");

                images.Add(new Google.Cloud.Retail.V2.Image { Uri = smallImagePath });
                images.Add(new Google.Cloud.Retail.V2.Image { Uri = mediumImagePath });

                // The type is set to Variant, and PrimaryProudctId is the parent's Id, which ties
                // the variant to its primary product during import. The categories are taken from
                // the parent, with an empty list when the parent has none.
                result.Variants.Add(
                    new GoogleCloudRetailSearchProduct
                    {
                        Id = variant.Id.ToString() ?? string.Empty,
                        Title = variant?.ShortDescription ?? string.Empty,
                        Name = variant?.Name ?? string.Empty,
                        Type = Google.Cloud.Retail.V2.Product.Types.Type.Variant,
                        PrimaryProudctId = result.SearchProduct.Id ?? string.Empty,
                        GoogleCategories = result.SearchProduct.GoogleCategories ?? new List<string>(),
                        Attributes = attributes,
                        Images = images,
                    });
            }

            // The same result object is returned with its Variants list extended, ready for the
            // next pipe.
            return result;
        }
    }
}

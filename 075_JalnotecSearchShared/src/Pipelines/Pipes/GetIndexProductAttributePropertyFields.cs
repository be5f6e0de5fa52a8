/*
 * Adds index fields for product attributes, found through the Product search boosts whose query
 * begins with the field prefix and attributes. rather than through an entity definition. For each
 * such boost it builds a custom property definition named after the rest of the query, has the
 * product indexer pipeline map it with that boost, and appends any resulting field to the shared
 * descriptor list as attribute_ plus its name. It carries Order 400, after the product
 * custom-property pipe's 300.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;
namespace Jalnotec.Search.Shared.Pipelines.Pipes
{
    using System.Linq;

    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Shared.Boosting;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;
    using Jalnotec.Search.Shared.Field.Pipelines.Parameters;
    using Jalnotec.Search.Shared.Field.Pipelines.Results;

    public sealed class GetIndexProductAttributePropertyFields : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
    {
        private readonly ISearchProductIndexerPipeline searchProductIndexerPipeline;
        private readonly IBoostHelper boostHelper;

        /// <summary>
        /// Defines the Order.
        /// </summary>
        public int Order
        {
            get { return 400; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetIndexProductAttributePropertyFields"/> class.
        /// </summary>
        /// <param name="searchProductIndexerPipeline">The searchProductIndexerPipeline<see cref="ISearchProductIndexerPipeline"/></param>
        /// <param name="boostHelper">The boostHelper<see cref="IBoostHelper"/></param>
        public GetIndexProductAttributePropertyFields(ISearchProductIndexerPipeline searchProductIndexerPipeline,
            IBoostHelper boostHelper)
        {
            this.searchProductIndexerPipeline = searchProductIndexerPipeline;
            this.boostHelper = boostHelper;
        }

        /// <summary>
        /// The Execute.
        /// </summary>
        /// <param name="unitOfWork">The unitOfWork<see cref="IUnitOfWork"/></param>
        /// <param name="parameter">The parameter<see cref="ConfigureIndexSettingsParameter"/></param>
        /// <param name="result">The result<see cref="ConfigureIndexSettingsResult"/></param>
        /// <returns>The <see cref="ConfigureIndexSettingsResult"/></returns>
        public ConfigureIndexSettingsResult Execute(IUnitOfWork unitOfWork, ConfigureIndexSettingsParameter parameter, ConfigureIndexSettingsResult result)
        {
            // The descriptor's field list, shared with the earlier pipes and changed in place.
            var searchTermExpressions = result.CreateIndexDescriptor.FieldModelList;

            string fieldPrefix = this.boostHelper.GetFieldPrefix();
            string attributeQueryPrefix = fieldPrefix + "attributes.";
            // Only boosts whose Query starts with the attribute prefix are used, so the set of
            // configured boosts decides which attributes receive fields.
            foreach (var boost in this.boostHelper.GetSearchBoosts(nameof(Product)).Where(a => a.Query.StartsWith(attributeQueryPrefix)))
            {
                // The definition is a synthetic one typed with the AttributeType name and flagged
                // as custom. For a boost query made of the prefix followed by attributes.Size,
                // Substring leaves the name Size.
                var pd = new PropertyDefinitionDto(nameof(AttributeType))
                {
                    Name = boost.Query.Substring(attributeQueryPrefix.Length),
                    IsCustomProperty = true
                };
                var searchProductPropertyResult = this.MapSearchPropertyResult(pd, boost);
                var field = searchProductPropertyResult.Field;
                // When the mapper returns no field, the boost yields nothing; otherwise Size
                // becomes attribute_Size.
                if (field != null)
                {
                    field.Name = "attribute_" + field.Name;
                    searchTermExpressions.Add(field);
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the synthetic definition and its boost through the product indexer pipeline's
        /// MapSearchProductProperty step.
        /// </summary>
        private MapSearchProductPropertyResult MapSearchPropertyResult(PropertyDefinitionDto propertyDefinition, ISearchBoost searchBoost)
        {
            var searchProductPropertyParameter = new MapSearchProductPropertyParameter(propertyDefinition, searchBoost);
            return this.searchProductIndexerPipeline.MapSearchProductProperty(searchProductPropertyParameter);
        }
    }
}

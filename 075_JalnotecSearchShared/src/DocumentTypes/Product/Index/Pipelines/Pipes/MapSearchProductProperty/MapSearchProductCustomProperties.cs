/*
 * Turns a custom product property into the search-index field description for it, based on the
 * data type set on its search boost. It works as one step of the product property mapping pipeline
 * and writes its answer into the shared result object. It only acts when the parameter carries
 * both a search boost and a property definition, the boost is queryable and the property is
 * custom. Otherwise the result passes through untouched, keeping any Field an earlier pipe may
 * have set. For each handled type it replaces Field with a new model whose name is the property
 * name in camel case.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;
using Jalnotec.Search.Shared.Field;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Pipes.MapSearchProductProperty
{
    public sealed class MapSearchProductCustomProperties : IPipe<MapSearchProductPropertyParameter, MapSearchProductPropertyResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        /// <summary>
        /// The fixed value 100 is what the pipeline framework has for placing this pipe among the
        /// other pipes on the same parameter and result types.
        /// </summary>
        public int Order
        {
            get
            {
                return 100;
            }
        }

        public MapSearchProductPropertyResult Execute(IUnitOfWork unitOfWork, MapSearchProductPropertyParameter parameter, MapSearchProductPropertyResult result)
        {
            // All four checks must pass before any mapping happens. The null checks come first, so
            // the IsQueryable and IsCustomProperty reads cannot hit a null reference.
            if (parameter.SearchBoost != null && parameter.PropertyDefinition != null && parameter.SearchBoost.IsQueryable && parameter.PropertyDefinition.IsCustomProperty)
            {
                string dataType = parameter.SearchBoost.DataType;
                // The data type is matched by exact, case-sensitive string equality. A value such
                // as "boolean", or a null data type, falls through every test to the plain text
                // mapping at the bottom.
                if (!(dataType == "Boolean"))
                {
                    if (!(dataType == "Keyword"))
                    {
                        if (!(dataType == "Number"))
                        {
                            if (!(dataType == "Date"))
                            {
                                if (!(dataType == "Text"))
                                {
                                    // Fallback for unknown data types: an analyzed text field with
                                    // no Boost, so the boost value is ignored here.
                                    result.Field = new FieldModel
                                    {
                                        Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                                        Type = "String",
                                        FieldType = "text",
                                        Iterations = new int[] { 1 }
                                    };
                                }
                                else
                                {
                                    // For Text, the boost is scaled to an integer by multiplying
                                    // by 100 and truncating. For example, a value of 1.5 gives 150
                                    // and 0.237 gives 23.
                                    FieldModel fieldModel = new FieldModel
                                    {
                                        Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                                        Type = "String",
                                        FieldType = "text",
                                        Iterations = new int[] { 1 },
                                        Boost = (int)(parameter.SearchBoost.Value * 100)
                                    };
                                    // An analyzer is set only when a non-blank name is given.
                                    // Blank or whitespace-only names leave the field model's own
                                    // default in place.
                                    if (!string.IsNullOrWhiteSpace(parameter.SearchBoost.IndexAnalyzer))
                                    {
                                        fieldModel.Analyzer = parameter.SearchBoost.IndexAnalyzer;
                                    }
                                    if (!string.IsNullOrWhiteSpace(parameter.SearchBoost.QueryAnalyzer))
                                    {
                                        fieldModel.SearchAnalyzer = parameter.SearchBoost.QueryAnalyzer;
                                    }
                                    result.Field = fieldModel;
                                }
                            }
                            else
                            {
                                // Dates are indexed as keyword fields of type Datetime.
                                // IgnoreMalformed is set so that values which fail to parse can be
                                // tolerated instead of rejecting the document.
                                result.Field = new FieldModel
                                {
                                    Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                                    Type = "Datetime",
                                    FieldType = "keyword",
                                    Iterations = new int[] { 1 },
                                    Boost = (int)(parameter.SearchBoost.Value * 100),
                                    IgnoreMalformed = true
                                };
                            }
                        }
                        else
                        {
                            // Numbers get no Iterations array and are marked IsQuery false.
                            // IgnoreMalformed is true, as for dates.
                            result.Field = new FieldModel
                            {
                                Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                                Type = "Single",
                                FieldType = "keyword",
                                IsQuery = false,
                                Boost = (int)(parameter.SearchBoost.Value * 100),
                                IgnoreMalformed = true
                            };
                        }
                    }
                    else
                    {
                        // Keywords are stored as exact, unanalyzed String fields that keep the
                        // scaled boost.
                        result.Field = new FieldModel
                        {
                            Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                            Type = "String",
                            FieldType = "keyword",
                            Iterations = new int[] { 1 },
                            Boost = (int)(parameter.SearchBoost.Value * 100)
                        };
                    }
                }
                else
                {
                    // Booleans, like numbers, are non-query keyword fields without Iterations.
                    result.Field = new FieldModel
                    {
                        Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                        Type = "Boolean",
                        FieldType = "keyword",
                        IsQuery = false,
                        Boost = (int)(parameter.SearchBoost.Value * 100)
                    };
                }
            }
            // The same result instance that came in is returned, whether or not Field was
            // assigned.
            return result;
        }
    }
}

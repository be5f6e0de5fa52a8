/*
 * Turns a queryable custom category property into a search field model, choosing the field's type
 * from the boost's data type. If either input is null, the boost is not queryable or the property
 * is not custom, the result comes back with Field untouched. Field names are the property name in
 * camel case.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Results;
using Jalnotec.Search.Shared.Field;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Pipes.MapSearchCategoryProperty
{
    public sealed class MapSearchCategoryCustomProperties : IPipe<MapSearchCategoryPropertyParameter, MapSearchCategoryPropertyResult>
    {
        public int Order => 100;

        public MapSearchCategoryPropertyResult Execute(IUnitOfWork unitOfWork, MapSearchCategoryPropertyParameter parameter, MapSearchCategoryPropertyResult result)
        {
            if (parameter.SearchBoost != null && parameter.PropertyDefinition != null && parameter.SearchBoost.IsQueryable && parameter.PropertyDefinition.IsCustomProperty)
            {
                // The switch compares case-sensitively, so a data type such as "boolean" falls
                // through to the default text field.
                switch (parameter.SearchBoost.DataType)
                {
                    // Boolean and Number fields set IsQuery to false and give no Iterations. Every
                    // typed case converts the boost by multiplying it by 100 and truncating to
                    // int, so 1.5 becomes 150 and 0.254 becomes 25.
                    case "Boolean":
                        result.Field = new FieldModel
                        {
                            Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                            Type = "Boolean",
                            FieldType = "keyword",
                            IsQuery = false,
                            Boost = (int)(parameter.SearchBoost.Value * 100),
                        };
                        break;
                    // Keyword and Date fields are indexed as keyword fields with a single
                    // iteration.
                    case "Keyword":
                        result.Field = new FieldModel
                        {
                            Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                            Type = "String",
                            FieldType = "keyword",
                            Iterations = new[] { 1 },
                            Boost = (int)(parameter.SearchBoost.Value * 100),
                        };
                        break;
                    // IgnoreMalformed is set on Number and Date fields only, where stored values
                    // may not parse as a number or date.
                    case "Number":
                        result.Field = new FieldModel
                        {
                            Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                            Type = "Single",
                            FieldType = "keyword",
                            IsQuery = false,
                            Boost = (int)(parameter.SearchBoost.Value * 100),
                            IgnoreMalformed = true,
                        };
                        break;
                    case "Date":
                        result.Field = new FieldModel
                        {
                            Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                            Type = "Datetime",
                            FieldType = "keyword",
                            Iterations = new[] { 1 },
                            Boost = (int)(parameter.SearchBoost.Value * 100),
                            IgnoreMalformed = true,
                        };
                        break;
                    // Only Text fields are analyzed as full text with the boost applied.
                    case "Text":
                        var fieldModel = new FieldModel
                        {
                            Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                            Type = "String",
                            FieldType = "text",
                            Iterations = new[] { 1 },
                            Boost = (int)(parameter.SearchBoost.Value * 100),
                        };
                        // An analyzer is set only when the boost names a non-blank one, so the
                        // field otherwise keeps the FieldModel default.
                        if (!string.IsNullOrWhiteSpace(parameter.SearchBoost.IndexAnalyzer))
                        {
                            fieldModel.Analyzer = parameter.SearchBoost.IndexAnalyzer;
                        }
                        if (!string.IsNullOrWhiteSpace(parameter.SearchBoost.QueryAnalyzer))
                        {
                            fieldModel.SearchAnalyzer = parameter.SearchBoost.QueryAnalyzer;
                        }
                        result.Field = fieldModel;
                        break;
                    // An unknown data type still yields a text field, but without a Boost.
                    default:
                        result.Field = new FieldModel
                        {
                            Name = parameter.PropertyDefinition.Name.ToCamelCase(),
                            Type = "String",
                            FieldType = "text",
                            Iterations = new[] { 1 },
                        };
                        break;
                }
            }

            return result;
        }
    }
}

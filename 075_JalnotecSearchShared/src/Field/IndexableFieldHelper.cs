/*
 * Turns the search-field attributes on a model type's public properties into FieldModel entries
 * for index creation. GetFieldListFromModel keeps the properties that carry any
 * SearchFieldAttribute subtype and passes each one to GetFieldModel, which builds the model from
 * the first attribute of a handled kind.
 */
namespace Jalnotec.Search.Shared.Field
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Jalnotec.Search.Shared.Field.Attributes;

    /// <summary>
    /// Defines the <see cref="IndexableFieldHelper" />.
    /// </summary>
    public static class IndexableFieldHelper
    {
        /// <summary>
        /// The GetFieldListFromModel.
        /// </summary>
        /// <param name="fieldType">The fieldType<see cref="Type"/>.</param>
        /// <returns>The <see cref="IEnumerable{FieldModel}"/>.</returns>
        public static IEnumerable<FieldModel> GetFieldListFromModel(Type fieldType)
        {
            // The query is deferred, so the properties are reflected over only when the caller
            // enumerates the result, as GetIndexFields does through AddRange.
            return fieldType.GetProperties().Where(a => a.GetCustomAttributes(true).Any(b => typeof(SearchFieldAttribute).IsAssignableFrom(b.GetType()))).Select(a => GetFieldModel(a));
        }

        /// <summary>
        /// The GetFieldModel.
        /// </summary>
        /// <param name="property">The property<see cref="PropertyInfo"/>.</param>
        /// <returns>The <see cref="FieldModel"/>.</returns>
        private static FieldModel GetFieldModel(PropertyInfo property)
        {
            // Attributes are read here with inherit set to false. The first attribute of a handled
            // kind wins. For example, a KeywordAttribute with IsPrimaryKey true yields Type
            // String, FieldType keyword, IsPrimaryKey true and Iterations [1].
            foreach (var a in property.GetCustomAttributes<SearchFieldAttribute>(false))
            {
                // Numbers become Single keyword fields with IsQuery cleared; the fields not set
                // here keep the FieldModel defaults, such as Boost 1 and a null Iterations.
                if (a is NumberAttribute number)
                {
                    return new FieldModel
                    {
                        Name = number.Name,
                        Type = "Single",
                        FieldType = "keyword",
                        IsQuery = false
                    };
                }

                // Dates become Datetime keyword fields and stay queryable by default.
                if (a is DateAttribute date)
                {
                    return new FieldModel
                    {
                        Name = date.Name,
                        Type = "Datetime",
                        FieldType = "keyword",
                        Iterations = new[] { 1 }
                    };
                }

                // The text attribute's analyzer names and StripHtml value are carried over
                // unchanged.
                if (a is TextAttribute textAttribute)
                {
                    return new FieldModel
                    {
                        Name = textAttribute.Name,
                        Type = "String",
                        FieldType = "text",
                        Iterations = new[] { 1 },
                        Analyzer = textAttribute.Analyzer,
                        SearchAnalyzer = textAttribute.SearchAnalyzer,
                        StripHtml = textAttribute.StripHtml
                    };
                }

                // PartialQueryType is copied into PartialQuery, and the primary-key flag is kept.
                if (a is KeywordAttribute keywordAttribute)
                {
                    return new FieldModel
                    {
                        Name = keywordAttribute.Name,
                        IsPrimaryKey = keywordAttribute.IsPrimaryKey,
                        Type = "String",
                        FieldType = "keyword",
                        Iterations = new[] { 1 },
                        PartialQuery = keywordAttribute.PartialQueryType
                    };
                }

                if (a is BooleanAttribute boolean)
                {
                    return new FieldModel
                    { 
                        Name = boolean.Name,
                        Type = "Boolean",
                        FieldType = "keyword",
                        IsQuery = false
                    };
                }
            }
            // Reached when none of the attributes is one of the five handled kinds, for example
            // another SearchFieldAttribute subclass; the caller's list then receives a null entry.
            return null;
        }
    }
}

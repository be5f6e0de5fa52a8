namespace Jalnotec.Public.Core.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Reads an entity's field through the translations loaded for it (those of the current
    /// language), as the catalog's product DTOs do.
    /// </summary>
    public static class TranslationPropertyExtensions
    {
        /// <summary>
        /// The translation of the selected field when one is loaded and not blank, else the field's
        /// own value.
        /// </summary>
        public static string GetTranslation<T>(this ICollection<TranslationProperty> translations, T entity, Expression<Func<T, string>> propertySelector)
        {
            var name = ((MemberExpression)propertySelector.Body).Member.Name;
            var translation = translations?.FirstOrDefault(o => o.Name == name && !o.TranslatedValue.IsBlank());
            return translation != null ? translation.TranslatedValue : propertySelector.Compile()(entity);
        }
    }
}

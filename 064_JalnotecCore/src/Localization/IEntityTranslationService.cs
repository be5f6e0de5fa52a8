/*
 * Translates entities into a language in three ways: whole models in place by entity id and type,
 * a single string property picked by an expression, or named properties across many entities at
 * once. Overloads without an ILanguage leave the language to the implementation, while those that
 * take one fix it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Localization
{
    public interface IEntityTranslationService : IDependency
    {
        // The model passed must be able to be dynamically cast to the actual entity type.
        void Translate(
            object model,
            Guid id,
            Type entityType);

        void Translate<T>(
            object model,
            Guid id) where T : EntityBase;

        void Translate(
            object model,
            Guid id,
            Type entityType,
            ILanguage language);

        string TranslateProperty<T>(
            T entity,
            Expression<Func<T, string>> propertySelector) where T : EntityBase;

        string TranslateProperty<T>(
            T entity,
            Expression<Func<T, string>> propertySelector,
            ILanguage language) where T : EntityBase;

        /// <summary>
        /// The result is keyed by entity instance, so lookups follow T's equality, and each entity
        /// maps to its own dictionary of property name to translated value.
        /// </summary>
        IDictionary<T, IDictionary<string, string>> TranslateProperties<T>(
            ICollection<T> entities,
            ICollection<string> propertyNames) where T : EntityBase;

        IDictionary<T, IDictionary<string, string>> TranslateProperties<T>(
            ICollection<T> entities,
            ICollection<string> propertyNames,
            ILanguage language) where T : EntityBase;
    }
}

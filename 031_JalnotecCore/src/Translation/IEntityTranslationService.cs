/*
 * Translates entity data: Translate applies translations to a model for the entity with the given
 * id and type, and TranslateProperty returns one selected string property; each has an overload
 * taking an explicit language.
 */
using System;
using System.Linq.Expressions;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Translation
{
    public interface IEntityTranslationService : IDependency
    {
        void Translate(object model, Guid id, Type entityType);

        /// <summary>
        /// The generic form names the entity type as T, constrained to EntityBase.
        /// </summary>
        void Translate<T>(object model, Guid id)
            where T : EntityBase;

        void Translate(object model, Guid id, Type entityType, ILanguage language);

        string TranslateProperty<T>(T entity, Expression<Func<T, string>> propertySelector)
            where T : EntityBase;

        string TranslateProperty<T>(T entity, Expression<Func<T, string>> propertySelector, ILanguage language)
            where T : EntityBase;
    }
}

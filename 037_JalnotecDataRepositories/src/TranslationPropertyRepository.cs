using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Dynamic.Core.CustomTypeProviders;
using System.Text.RegularExpressions;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Dtos;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class TranslationPropertyRepository : Repository<TranslationProperty>, ITranslationPropertyRepository
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private const string JoinStatement = "new (outer as tp, inner as p)";
        private static readonly Regex PropertyNamePattern = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        public TranslationPropertyRepository(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// Gets translated properties from database joined with the given entity table.
        /// </summary>
        /// <returns>Null if no translatable property is provided. Otherwise each translated property together with
        /// the base value of the matching provided translatable property; the base value is null for properties that were not provided.</returns>
        public IQueryable<TranslationPropertyDto> GetTranslatedProperties(IQueryable entityTable, IEnumerable<string> translatableProperties)
        {
            // Materialised once so the sequence is not enumerated twice.
            var propertyNames = translatableProperties as ICollection<string> ?? translatableProperties?.ToList();

            if (propertyNames == null || propertyNames.Count == 0)
            {
                return null;
            }

            // *** string for setting BaseValue ***
            // Each requested property adds a nested iif that picks the entity value of the property whose name matches,
            // with {0} as the placeholder for the next level; the innermost level is finally set to null.
            // Example Result: iif( tp.Name == "Name", p.Name, iif( tp.Name == "RequestedMessage", p.RequestedMessage, null ) )
            var baseValueSelectorBuilder = propertyNames
                .Where(o => o != null && PropertyNamePattern.IsMatch(o))
                .Aggregate("{0}", (bvs, tp) => string.Format(bvs, $"iif( tp.Name == \"{tp}\", p.{tp}, {{0}} )"));

            // Fills the innermost placeholder, ending the iif chain.
            baseValueSelectorBuilder = string.Format(baseValueSelectorBuilder, "null");

            var query = this.unitOfWorkFactory.GetUnitOfWork().GetRepository<TranslationProperty>().GetTableAsNoTracking();

            return DynamicSelect(query, entityTable, baseValueSelectorBuilder);
        }

        private static string GetSelectNew(string baseValueSelector)
        {
            return $"new TranslationPropertyDto( tp.Id, tp.CreatedOn, tp.CreatedBy, tp.ModifiedOn, tp.ModifiedBy, tp.LanguageId, tp.Language, tp.ParentTable, tp.ParentId, tp.Name, tp.TranslatedValue, {baseValueSelector} as BaseValue)";
        }

        /// <summary>
        /// Joins translation rows to the entity table on ParentId = Id, then projects with the
        /// dynamic parser, which can only construct the DTO because the custom type provider
        /// registers it.
        /// </summary>
        private static IQueryable<TranslationPropertyDto> DynamicSelect(IQueryable<TranslationProperty> query, IQueryable entityTable, string baseValueSelector)
        {
            return query
                .Join(entityTable, "ParentId", "Id", JoinStatement)
                .Select<TranslationPropertyDto>(new ParsingConfig { CustomTypeProvider = new CustomTypeProvider() }, GetSelectNew(baseValueSelector));
        }

        /// <summary>
        /// Exposes TranslationPropertyDto to the dynamic LINQ parser so the "new
        /// TranslationPropertyDto(...)" select expression can resolve it.
        /// </summary>
        private class CustomTypeProvider : DefaultDynamicLinqCustomTypeProvider
        {
            public override HashSet<Type> GetCustomTypes()
            {
                return new[]
                           {
                               typeof(TranslationPropertyDto)
                           }.ToHashSet();
            }
        }
    }
}

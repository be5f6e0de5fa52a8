/*
 * Requires every translation property to reference a language, making that foreign key
 * non-nullable.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class TranslationPropertyMapping : EntityBaseTypeConfiguration<TranslationProperty>
    {
        public TranslationPropertyMapping()
        {
            HasRequired(x => x.Language);
        }
    }
}

/*
 * Registers TranslationDictionary with only the settings supplied by the base configuration.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class TranslationDictionaryMapping : EntityBaseTypeConfiguration<TranslationDictionary>
    {
        public TranslationDictionaryMapping()
        {
        }
    }
}

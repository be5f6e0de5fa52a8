/*
 * Maps Document using the base configuration alone, with no extra settings.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class DocumentMapping : EntityBaseTypeConfiguration<Document>
    {
        public DocumentMapping()
        {
        }
    }
}

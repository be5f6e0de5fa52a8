/*
 * Maps ContentManager, and its empty constructor adds no settings beyond those the base type
 * applies.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ContentManagerMapping : EntityBaseTypeConfiguration<ContentManager>
    {
        public ContentManagerMapping()
        {
        }
    }
}

/*
 * Maps ContentPageState, and the constructor body is empty, so only the base type's configuration
 * applies.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ContentPageStateMapping : EntityBaseTypeConfiguration<ContentPageState>
    {
        public ContentPageStateMapping()
        {
        }
    }
}

/*
 * Maps StyleTrait through the base configuration and conventions alone.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class StyleTraitMapping : EntityBaseTypeConfiguration<StyleTrait>
	{
		public StyleTraitMapping()
		{
		}
	}
}

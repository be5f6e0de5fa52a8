/*
 * Registers StyleClass with an empty constructor, so only conventions apply.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class StyleClassMapping : EntityBaseTypeConfiguration<StyleClass>
	{
		public StyleClassMapping()
		{
		}
	}
}

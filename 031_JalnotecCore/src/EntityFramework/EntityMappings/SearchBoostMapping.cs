/*
 * Maps SearchBoost using only the base configuration and Entity Framework conventions.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class SearchBoostMapping : EntityBaseTypeConfiguration<SearchBoost>
	{
		public SearchBoostMapping()
		{
		}
	}
}

/*
 * Maps PunchOutSessionItemIn using only what the base configuration and conventions supply.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class PunchOutSessionItemInMapping : EntityBaseTypeConfiguration<PunchOutSessionItemIn>
	{
		public PunchOutSessionItemInMapping()
		{
		}
	}
}

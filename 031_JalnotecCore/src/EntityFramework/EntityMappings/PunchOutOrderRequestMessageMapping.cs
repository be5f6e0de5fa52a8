/*
 * Registers PunchOutOrderRequestMessage with no rules of its own, leaving its mapping to the base
 * configuration and conventions.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class PunchOutOrderRequestMessageMapping : EntityBaseTypeConfiguration<PunchOutOrderRequestMessage>
	{
		public PunchOutOrderRequestMessageMapping()
		{
		}
	}
}

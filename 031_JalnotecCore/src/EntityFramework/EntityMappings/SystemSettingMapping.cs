/*
 * Registers SystemSetting, adding nothing to what the base configuration sets for it.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class SystemSettingMapping : EntityBaseTypeConfiguration<Jalnotec.Data.Entities.SystemSetting>
	{
		public SystemSettingMapping()
		{
		}
	}
}

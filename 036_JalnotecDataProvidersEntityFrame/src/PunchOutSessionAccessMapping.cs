/*
 * Maps PunchOutSessionAccess through the inherited base configuration alone, adding no settings.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
	using Microsoft.EntityFrameworkCore;

	public sealed class PunchOutSessionAccessMapping : EntityBaseTypeConfiguration<PunchOutSessionAccess>
	{
	}
}

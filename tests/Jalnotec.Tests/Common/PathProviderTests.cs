/*
 * Checks that outside a web host PathProvider.Current maps a virtual path under the application
 * base folder. Paths starting with ~/ or / give the same result, with the slashes turned into path
 * separators.
 */
namespace Jalnotec.Tests.Common
{
	using System;
	using System.IO;
	using Jalnotec.Common.Providers;
	using Xunit;

	public class PathProviderTests
	{
		[Fact]
		public void MapPath_OutsideAWebHost_MapsUnderTheApplicationBase()
		{
			var expected = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Themes", "Responsive", "theme.json");

			Assert.Equal(expected, PathProvider.Current.MapPath("~/Themes/Responsive/theme.json"));
			Assert.Equal(expected, PathProvider.Current.MapPath("/Themes/Responsive/theme.json"));
		}
	}
}

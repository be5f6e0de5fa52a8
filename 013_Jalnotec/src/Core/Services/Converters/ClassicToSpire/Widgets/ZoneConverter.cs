/*
 * Places every child of a classic Zone widget in "Content0", whatever its classic zone name.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("Zone")]
    public class ZoneConverter : GenericWidgetConverter
    {
        public override string ConvertZone(string zone)
        {
            return "Content0";
        }
    }
}

/*
 * Display styles for a style trait: dropdown, button, or one of three swatch layouts.
 */
namespace Jalnotec.Data.Entities
{
    public enum StyleTraitDisplayType
    {
        Dropdown = 0,
        Button = 1,
        SwatchDropdown = 2,
        SwatchGrid = 3,
        SwatchList = 4,
    }
}

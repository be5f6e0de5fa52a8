/*
 * Pairs an address field's label with a visibility flag; both can still be changed after
 * construction.
 */
namespace Jalnotec.Websites.Services.Dtos
{
    public class AddressFieldDisplayDto
    {
        public AddressFieldDisplayDto(string displayName, bool isVisible)
        {
            this.DisplayName = displayName;
            this.IsVisible = isVisible;
        }

        public string DisplayName { get; set; }

        public bool IsVisible { get; set; }
    }
}

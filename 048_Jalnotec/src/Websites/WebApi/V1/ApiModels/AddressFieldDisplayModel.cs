/*
 * API model giving one address field's display name and whether it is shown.
 */
namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class AddressFieldDisplayModel : BaseModel
    {
        public string DisplayName { get; set; }

        public bool IsVisible { get; set; }
    }
}

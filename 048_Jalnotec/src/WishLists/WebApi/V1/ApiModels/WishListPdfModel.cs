/*
 * An empty API model returned after a list PDF is sent, with only BaseModel's members.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;

    public class WishListPdfModel : BaseModel
    {
    }
}

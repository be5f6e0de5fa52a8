/*
 * An empty API model that carries only what BaseModel provides.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;

    public class VmiBinPdfModel : BaseModel
    {
    }
}

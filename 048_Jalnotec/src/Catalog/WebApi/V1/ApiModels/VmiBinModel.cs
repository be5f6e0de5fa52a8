namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiBinModel : Jalnotec.Core.WebApi.BaseModel
    {
    }
}

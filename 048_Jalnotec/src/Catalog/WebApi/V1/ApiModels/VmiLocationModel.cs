namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiLocationModel : Jalnotec.Core.WebApi.BaseModel
    {
    }
}

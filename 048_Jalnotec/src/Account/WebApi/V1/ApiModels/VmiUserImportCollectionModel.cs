/*
 * Carries a list of VmiUserImportModel entries as one API model.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System.Collections.Generic;

using Jalnotec.Core.WebApi;

    public class VmiUserImportCollectionModel : BaseModel
    {
        public List<VmiUserImportModel> VmiUsers { get; set; }
    }
}

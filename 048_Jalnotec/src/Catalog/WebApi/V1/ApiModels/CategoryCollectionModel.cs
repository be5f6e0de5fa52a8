/*
 * Response wrapping a list of categories; the list stays null until assigned.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class CategoryCollectionModel : BaseModel
    {
        public List<CategoryModel> Categories { get; set; }
    }
}

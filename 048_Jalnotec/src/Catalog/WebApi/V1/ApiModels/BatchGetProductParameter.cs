/*
 * Request parameter carrying a list of product extended names; the list is not initialized.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class BatchGetProductParameter : BaseParameter
    {
        public List<string> ExtendedNames { get; set; }
    }
}

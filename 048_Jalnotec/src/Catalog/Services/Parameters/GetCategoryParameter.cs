/*
 * Identifies one category by id, which stays Guid.Empty until a caller sets CategoryId.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Core.Services;

    public class GetCategoryParameter : ParameterBase
    {
        public GetCategoryParameter()
        {
        }

        public Guid CategoryId { get; set; }
    }
}

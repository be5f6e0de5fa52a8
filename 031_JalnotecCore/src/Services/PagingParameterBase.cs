/*
 * Adds an optional page number, page size and sort text to a request parameter.
 */
namespace Jalnotec.Core.Services
{
    using System;

    [Serializable]
    public abstract class PagingParameterBase : ParameterBase
    {
        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}

/*
 * Generic OData collection page: the entities sit in Value, and NextLink holds the link to the
 * following page, if any.
 */
namespace Jalnotec.Integration.JalteNo.Models
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    internal class OdataCollectionResponse<TEntity>
        where TEntity : class
    {
        public ICollection<TEntity> Value { get; set; }

        [JsonProperty("@odata.nextLink")]
        public string NextLink { get; set; }
    }
}

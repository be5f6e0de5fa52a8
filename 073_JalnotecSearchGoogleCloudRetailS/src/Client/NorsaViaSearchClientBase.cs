/*
 * Gives derived clients Newtonsoft JSON helpers: serialization leaves out null properties, and
 * deserialization uses the default settings.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    using Newtonsoft.Json;

    public abstract class NorsaViaSearchClientBase
    {
        protected string ToStringJson(object obj)
        {
            return JsonConvert.SerializeObject(
                obj,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                });
        }

        protected T FromJsonString<T>(string serializedString)
        {
            return JsonConvert.DeserializeObject<T>(serializedString);
        }
    }
}

/*
 * Holds shared constant names for this search integration, currently one JSON serialization
 * settings name.
 */
namespace Jalnotec.Search.Hawksearch.Constants
{
	public static class Constants
	{
        public static class JsonSerializationSettings
        {
            public const string EnumsAsStringsName = "EnumsAsStrings";
        }
    }
}

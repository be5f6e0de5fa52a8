/*
 * Request body naming the index to make current.
 */
namespace Jalnotec.Search.Hawksearch
{
    public class SetCurrentIndexRequest
    {
        public string IndexName { get; set; }
    }
}

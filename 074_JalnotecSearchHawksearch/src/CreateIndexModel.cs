/*
 * Request model for creating an index, carrying only a name suffix.
 */
using System.Net.Http;

namespace Jalnotec.Search.Hawksearch
{
    public class CreateIndexModel
    {
        public string Suffix { get; set; }
    }
}

/*
 * Result of reading the Hawksearch field list: the field models, a success flag, a message and the
 * raw HTTP response.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Jalnotec.Search.Hawksearch
{
    public class GetFieldListModel
    {
        public IEnumerable<HawksearchFieldModel> FieldList { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
        public HttpResponseMessage HttpResponse { get; set; }
    }
}

/*
 * Carries the fields of a failed REST call's JSON body, which SendMessage folds into its
 * DataException.
 */
namespace Jalnotec.WIS.Broker.Service_References.RestApiClient
{
    internal class ErrorResponse
    {
        public string Message { get; set; }
        public string ExceptionMessage { get; set; }
        public string ExceptionType { get; set; }
        public string StackTrace { get; set; }
    }
}

/*
 * Error payload that carries only a message string.
 */
using System.Net.Http;

namespace Jalnotec.Search.Hawksearch
{
	public class ErrorResponseModel
	{
		public string Message { get; set; }
	}
}

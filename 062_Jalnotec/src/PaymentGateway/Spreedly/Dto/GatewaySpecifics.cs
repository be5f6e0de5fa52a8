/*
 * Gateway-specific values as string key/value pairs; the list allows duplicate keys.
 */
using System.Collections.Generic;

namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	public class GatewaySpecifics
	{
		public List<KeyValuePair<string, string>> Fields { get; set; }
	}
}

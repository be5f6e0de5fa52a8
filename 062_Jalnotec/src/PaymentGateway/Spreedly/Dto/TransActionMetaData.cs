/*
 * Transaction metadata as string key/value pairs; order is kept and keys may repeat.
 */
using System.Collections.Generic;

namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	public class TransActionMetaData
	{
		public List<KeyValuePair<string, string>> Fields { get; set; }
	}
}

/*
 * Defines a contract for types exposing a replaceable string-to-string property dictionary.
 */
using System.Collections.Generic;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
	public interface IPropertiesDictionary
	{
        Dictionary<string,string> Properties {get; set; }
	}
}

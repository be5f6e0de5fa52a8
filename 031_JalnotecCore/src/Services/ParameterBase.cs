/*
 * Gives every request parameter a string Properties dictionary, initialized empty rather than
 * null.
 */
namespace Jalnotec.Core.Services
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class ParameterBase : IPropertiesDictionary
    {
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }
}

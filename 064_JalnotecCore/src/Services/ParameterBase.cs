/*
 * Root of the parameter types, giving each a string-to-string Properties dictionary that starts
 * empty rather than null.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Services
{
    [Serializable]
    public abstract class ParameterBase : IPropertiesDictionary
    {
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }
}

/*
 * Exception type that carries only a message; catch blocks tell it apart by its type alone.
 */
using System;

namespace Jalnotec.Core.Exceptions
{
    [Serializable]
    public class CreatableContentNotFoundException : Exception
    {
        public CreatableContentNotFoundException(string message) : base(message) { }
    }
}

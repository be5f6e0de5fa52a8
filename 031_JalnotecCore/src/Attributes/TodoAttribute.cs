/*
 * Attribute holding a message and a numeric version; it can go on any target, more than once.
 */
namespace Jalnotec.Core.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TodoAttribute : Attribute
    {
        public TodoAttribute(double version, string message)
        {
            this.Version = version;
            this.Message = message;
        }

        public string Message { get; set; }

        public double Version { get; set; }
    }
}

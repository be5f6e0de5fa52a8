/*
 * Carries a handler name and a dependency number alongside an exception's message and inner
 * exception, and keeps both values across binary serialization.
 */
namespace Jalnotec.Core.Services.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class HandlerException : ApplicationException
    {
        public HandlerException(string handlerName, int dependencyNumber, string message, Exception innerException)
            : base(message, innerException)
        {
            this.HandlerName = handlerName;
            this.DependencyNumber = dependencyNumber;
        }

        /// <summary>
        /// Reads back the two values stored by GetObjectData; the key strings must stay identical
        /// in both places or deserialization fails.
        /// </summary>
        protected HandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.DependencyNumber = info.GetInt32("DependencyNumber");
            this.HandlerName = info.GetString("HandlerName");
        }

        public int DependencyNumber { get; }

        public string HandlerName { get; }

        /// <summary>
        /// Adds the custom fields before calling the base, so the standard exception data is
        /// written as well.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("DependencyNumber", this.DependencyNumber);
            info.AddValue("HandlerName", this.HandlerName);
            base.GetObjectData(info, context);
        }
    }
}

/*
 * Applied to a WCF service operation, this swaps the operation's
 * DataContractSerializerOperationBehavior for a subclass on both the client and the dispatch side.
 * The subclass creates each DataContractSerializer with preserveObjectReferences turned on. An
 * object reached twice, or through a cycle, is then written once and referred to by id afterwards.
 */
namespace Jalnotec.Integration.WebService
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Serializes an operation's messages with object references kept, so that an integration job's
    /// graph (its definition, steps and their back references) goes out once and whole.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PreserveReferencesAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription description, BindingParameterCollection parameters)
        {
        }

        /// <summary>
        /// Client and service must both use the reference format, or one side would write or expect
        /// copies the other cannot read.
        /// </summary>
        public void ApplyClientBehavior(OperationDescription description, ClientOperation proxy)
        {
            Replace(description);
        }

        public void ApplyDispatchBehavior(OperationDescription description, DispatchOperation dispatch)
        {
            Replace(description);
        }

        public void Validate(OperationDescription description)
        {
        }

        /// <summary>
        /// The existing serializer behavior is removed first so the operation keeps only one. When
        /// the operation has none, Find returns null and the new behavior is simply added.
        /// </summary>
        private static void Replace(OperationDescription description)
        {
            var behavior = description.Behaviors.Find<DataContractSerializerOperationBehavior>();
            if (behavior != null)
            {
                description.Behaviors.Remove(behavior);
            }

            description.Behaviors.Add(new PreserveReferencesSerializerBehavior(description));
        }

        private sealed class PreserveReferencesSerializerBehavior : DataContractSerializerOperationBehavior
        {
            public PreserveReferencesSerializerBehavior(OperationDescription operation)
                : base(operation)
            {
            }

            public override XmlObjectSerializer CreateSerializer(Type type, System.Xml.XmlDictionaryString name, System.Xml.XmlDictionaryString ns, System.Collections.Generic.IList<Type> knownTypes)
            {
                // The arguments set no item limit (int.MaxValue), keep extension data (false),
                // preserve object references (true) and use no surrogate. Without preserved
                // references, a graph with back references makes the serializer throw
                // SerializationException.
                return new DataContractSerializer(type, name, ns, knownTypes, int.MaxValue, false, true, null);
            }
        }
    }
}

// The service reference's data contracts that the other generated files name and do not hold:
// the entity base, the job definition, the plugin the site hands back at initialization and the
// service's own description. Written with the members their callers use, as the site sends them.
namespace Jalnotec.WIS.Broker.WebIntegrationService {
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Name and Namespace must match what the service sends or members do not bind; KnownType lets
    /// the derived entities arrive where EntityBase is declared.
    /// </summary>
    [DataContract(Name="EntityBase", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Data.Entities")]
    [Serializable]
    [KnownType(typeof(IntegrationJob))]
    [KnownType(typeof(JobDefinition))]
    [KnownType(typeof(Plugin))]
    public class EntityBase : IExtensibleDataObject, INotifyPropertyChanged {

        /// <summary>
        /// The data contract serializer keeps members this contract lacks in ExtensionData, so they
        /// survive a round trip; NonSerialized keeps it out of binary serialization.
        /// </summary>
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public DateTimeOffset CreatedOn { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public DateTimeOffset ModifiedOn { get; set; }

        [DataMember]
        public string ModifiedBy { get; set; }

        [DataMember]
        public CustomProperty[] CustomProperties { get; set; }

        /// <summary>
        /// Keeps subscribers out of binary serialization of the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // With no subscribers, raising is a no-op.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [DataContract(Name="JobDefinition", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Data.Entities")]
    [Serializable]
    public class JobDefinition : EntityBase {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string StandardJobName { get; set; }

        [DataMember]
        public string JobType { get; set; }

        /// <summary>
        /// The registration name the broker resolves for each step that has no override; a blank
        /// name or "None" runs no processor.
        /// </summary>
        [DataMember]
        public string IntegrationProcessor { get; set; }

        [DataMember]
        public bool DebuggingEnabled { get; set; }

        /// <summary>
        /// Steps then run through Parallel.For, but their results still merge in Sequence order.
        /// </summary>
        [DataMember]
        public bool RunStepsInParallel { get; set; }

        /// <summary>
        /// When set, the broker sends only the rows that changed since the previous run's saved
        /// set, plus the vanished rows marked deleted.
        /// </summary>
        [DataMember]
        public bool UseDeltaDataSet { get; set; }

        [DataMember]
        public int RefreshBatchSize { get; set; }

        [DataMember]
        public Guid? IntegrationConnectionId { get; set; }

        [DataMember]
        public IntegrationConnection IntegrationConnection { get; set; }

        [DataMember]
        public JobDefinitionParameter[] JobDefinitionParameters { get; set; }

        /// <summary>
        /// May be null, which the broker treats as no steps.
        /// </summary>
        [DataMember]
        public JobDefinitionStep[] JobDefinitionSteps { get; set; }
    }

    [DataContract(Name="Plugin", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Data.Entities")]
    [Serializable]
    public class Plugin : EntityBase {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string InterfaceName { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string ConnectionName { get; set; }

        [DataMember]
        public string IntegrationConnector { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Filled by the broker from each processor type; the broker never sets IntegrationConnector.
    /// </summary>
    [DataContract(Name="IntegrationProcessorDto", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Integration.WebService.Dtos")]
    [Serializable]
    public class IntegrationProcessorDto {

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string InterfaceName { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string IntegrationConnector { get; set; }
    }

    /// <summary>
    /// Sent to the site by Initialize for each active connection; Version is the broker assembly's
    /// version.
    /// </summary>
    [DataContract(Name="WindowsIntegrationServiceDto", Namespace="http://schemas.datacontract.org/2004/07/Jalnotec.Integration.WebService.Dtos")]
    [Serializable]
    public class WindowsIntegrationServiceDto {

        [DataMember]
        public string ConnectionName { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public IntegrationProcessorDto[] IntegrationProcessorDtos { get; set; }
    }
}

// Imported by 044's WindowsIntegrationBrokerInternal, which takes nothing from it.
namespace Jalnotec.WIS.Broker.Client {
}

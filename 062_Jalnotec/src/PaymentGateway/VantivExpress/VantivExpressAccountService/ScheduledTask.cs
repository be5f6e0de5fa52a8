namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressAccountService {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public class ScheduledTask {
        
        private string scheduledTaskIDField;
        
        private string scheduledTaskRunLogIDField;
        
        private string scheduledTaskGroupIDField;
        
        private string scheduledTaskNameField;
        
        private string scheduledTaskReferenceNumberField;
        
        private RunFrequency runFrequencyField;
        
        private string runStartDateField;
        
        private BooleanType runUntilCancelFlagField;
        
        private string runCyclesField;
        
        private StatusType scheduledTaskStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ScheduledTaskID {
            get {
                return this.scheduledTaskIDField;
            }
            set {
                this.scheduledTaskIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ScheduledTaskRunLogID {
            get {
                return this.scheduledTaskRunLogIDField;
            }
            set {
                this.scheduledTaskRunLogIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ScheduledTaskGroupID {
            get {
                return this.scheduledTaskGroupIDField;
            }
            set {
                this.scheduledTaskGroupIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ScheduledTaskName {
            get {
                return this.scheduledTaskNameField;
            }
            set {
                this.scheduledTaskNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ScheduledTaskReferenceNumber {
            get {
                return this.scheduledTaskReferenceNumberField;
            }
            set {
                this.scheduledTaskReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public RunFrequency RunFrequency {
            get {
                return this.runFrequencyField;
            }
            set {
                this.runFrequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string RunStartDate {
            get {
                return this.runStartDateField;
            }
            set {
                this.runStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public BooleanType RunUntilCancelFlag {
            get {
                return this.runUntilCancelFlagField;
            }
            set {
                this.runUntilCancelFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string RunCycles {
            get {
                return this.runCyclesField;
            }
            set {
                this.runCyclesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public StatusType ScheduledTaskStatus {
            get {
                return this.scheduledTaskStatusField;
            }
            set {
                this.scheduledTaskStatusField = value;
            }
        }
    }
}

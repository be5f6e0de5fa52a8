namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class AutoRental {
        
        private string autoRentalAgreementNumberField;
        
        private string autoRentalNoShowIndicatorField;
        
        private string autoRentalExtraChargesDetailField;
        
        private string autoRentalPickupDateField;
        
        private string autoRentalDropoffDateField;
        
        private string autoRentalCustomerNameField;
        
        private string autoRentalReturnCityField;
        
        private string autoRentalReturnStateField;
        
        private string autoRentalReturnLocationIDField;
        
        private string autoRentalDurationField;
        
        private string autoRentalPickupLocationField;
        
        private string autoRentalPickupCityField;
        
        private string autoRentalPickupStateField;
        
        private string autoRentalPickupCountryCodeField;
        
        private string autoRentalPickupTimeField;
        
        private string autoRentalReturnCountryCodeField;
        
        private string autoRentalReturnDateField;
        
        private string autoRentalReturnTimeField;
        
        private AutoRentalVehicleClassCode autoRentalVehicleClassCodeField;
        
        private string autoRentalDistanceField;
        
        private AutoRentalDistanceUnit autoRentalDistanceUnitField;
        
        private AutoRentalAuditAdjustmentCode autoRentalAuditAdjustmentCodeField;
        
        private string autoRentalAuditAdjustmentAmountField;
        
        private string autoRentalWeeklyRentalRateField;
        
        private string autoRentalDailyRentalRateField;
        
        private string autoRentalInsuranceChargesField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AutoRentalAgreementNumber {
            get {
                return this.autoRentalAgreementNumberField;
            }
            set {
                this.autoRentalAgreementNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AutoRentalNoShowIndicator {
            get {
                return this.autoRentalNoShowIndicatorField;
            }
            set {
                this.autoRentalNoShowIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AutoRentalExtraChargesDetail {
            get {
                return this.autoRentalExtraChargesDetailField;
            }
            set {
                this.autoRentalExtraChargesDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AutoRentalPickupDate {
            get {
                return this.autoRentalPickupDateField;
            }
            set {
                this.autoRentalPickupDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string AutoRentalDropoffDate {
            get {
                return this.autoRentalDropoffDateField;
            }
            set {
                this.autoRentalDropoffDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string AutoRentalCustomerName {
            get {
                return this.autoRentalCustomerNameField;
            }
            set {
                this.autoRentalCustomerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string AutoRentalReturnCity {
            get {
                return this.autoRentalReturnCityField;
            }
            set {
                this.autoRentalReturnCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string AutoRentalReturnState {
            get {
                return this.autoRentalReturnStateField;
            }
            set {
                this.autoRentalReturnStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string AutoRentalReturnLocationID {
            get {
                return this.autoRentalReturnLocationIDField;
            }
            set {
                this.autoRentalReturnLocationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string AutoRentalDuration {
            get {
                return this.autoRentalDurationField;
            }
            set {
                this.autoRentalDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string AutoRentalPickupLocation {
            get {
                return this.autoRentalPickupLocationField;
            }
            set {
                this.autoRentalPickupLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string AutoRentalPickupCity {
            get {
                return this.autoRentalPickupCityField;
            }
            set {
                this.autoRentalPickupCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string AutoRentalPickupState {
            get {
                return this.autoRentalPickupStateField;
            }
            set {
                this.autoRentalPickupStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string AutoRentalPickupCountryCode {
            get {
                return this.autoRentalPickupCountryCodeField;
            }
            set {
                this.autoRentalPickupCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string AutoRentalPickupTime {
            get {
                return this.autoRentalPickupTimeField;
            }
            set {
                this.autoRentalPickupTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string AutoRentalReturnCountryCode {
            get {
                return this.autoRentalReturnCountryCodeField;
            }
            set {
                this.autoRentalReturnCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string AutoRentalReturnDate {
            get {
                return this.autoRentalReturnDateField;
            }
            set {
                this.autoRentalReturnDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string AutoRentalReturnTime {
            get {
                return this.autoRentalReturnTimeField;
            }
            set {
                this.autoRentalReturnTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public AutoRentalVehicleClassCode AutoRentalVehicleClassCode {
            get {
                return this.autoRentalVehicleClassCodeField;
            }
            set {
                this.autoRentalVehicleClassCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string AutoRentalDistance {
            get {
                return this.autoRentalDistanceField;
            }
            set {
                this.autoRentalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public AutoRentalDistanceUnit AutoRentalDistanceUnit {
            get {
                return this.autoRentalDistanceUnitField;
            }
            set {
                this.autoRentalDistanceUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public AutoRentalAuditAdjustmentCode AutoRentalAuditAdjustmentCode {
            get {
                return this.autoRentalAuditAdjustmentCodeField;
            }
            set {
                this.autoRentalAuditAdjustmentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string AutoRentalAuditAdjustmentAmount {
            get {
                return this.autoRentalAuditAdjustmentAmountField;
            }
            set {
                this.autoRentalAuditAdjustmentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string AutoRentalWeeklyRentalRate {
            get {
                return this.autoRentalWeeklyRentalRateField;
            }
            set {
                this.autoRentalWeeklyRentalRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string AutoRentalDailyRentalRate {
            get {
                return this.autoRentalDailyRentalRateField;
            }
            set {
                this.autoRentalDailyRentalRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string AutoRentalInsuranceCharges {
            get {
                return this.autoRentalInsuranceChargesField;
            }
            set {
                this.autoRentalInsuranceChargesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class Terminal {
        
        private string terminalIDField;
        
        private TerminalType terminalTypeField;
        
        private CardPresentCode cardPresentCodeField;
        
        private CardholderPresentCode cardholderPresentCodeField;
        
        private CardInputCode cardInputCodeField;
        
        private CVVPresenceCode cVVPresenceCodeField;
        
        private TerminalCapabilityCode terminalCapabilityCodeField;
        
        private TerminalEnvironmentCode terminalEnvironmentCodeField;
        
        private MotoECICode motoECICodeField;
        
        private CVVResponseType cVVResponseTypeField;
        
        private ConsentCode consentCodeField;
        
        private string terminalSerialNumberField;
        
        private EncryptionFormat terminalEncryptionFormatField;
        
        private string laneNumberField;
        
        private string modelField;
        
        private string eMVKernelVersionField;
        
        private string storeCardIDField;
        
        private string storeCardPasswordField;
        
        private string operatorIDField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TerminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TerminalType TerminalType {
            get {
                return this.terminalTypeField;
            }
            set {
                this.terminalTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CardPresentCode CardPresentCode {
            get {
                return this.cardPresentCodeField;
            }
            set {
                this.cardPresentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CardholderPresentCode CardholderPresentCode {
            get {
                return this.cardholderPresentCodeField;
            }
            set {
                this.cardholderPresentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CardInputCode CardInputCode {
            get {
                return this.cardInputCodeField;
            }
            set {
                this.cardInputCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CVVPresenceCode CVVPresenceCode {
            get {
                return this.cVVPresenceCodeField;
            }
            set {
                this.cVVPresenceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TerminalCapabilityCode TerminalCapabilityCode {
            get {
                return this.terminalCapabilityCodeField;
            }
            set {
                this.terminalCapabilityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TerminalEnvironmentCode TerminalEnvironmentCode {
            get {
                return this.terminalEnvironmentCodeField;
            }
            set {
                this.terminalEnvironmentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public MotoECICode MotoECICode {
            get {
                return this.motoECICodeField;
            }
            set {
                this.motoECICodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CVVResponseType CVVResponseType {
            get {
                return this.cVVResponseTypeField;
            }
            set {
                this.cVVResponseTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ConsentCode ConsentCode {
            get {
                return this.consentCodeField;
            }
            set {
                this.consentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string TerminalSerialNumber {
            get {
                return this.terminalSerialNumberField;
            }
            set {
                this.terminalSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public EncryptionFormat TerminalEncryptionFormat {
            get {
                return this.terminalEncryptionFormatField;
            }
            set {
                this.terminalEncryptionFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string LaneNumber {
            get {
                return this.laneNumberField;
            }
            set {
                this.laneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string EMVKernelVersion {
            get {
                return this.eMVKernelVersionField;
            }
            set {
                this.eMVKernelVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string StoreCardID {
            get {
                return this.storeCardIDField;
            }
            set {
                this.storeCardIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string StoreCardPassword {
            get {
                return this.storeCardPasswordField;
            }
            set {
                this.storeCardPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string OperatorID {
            get {
                return this.operatorIDField;
            }
            set {
                this.operatorIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class TransactionSetup {
        
        private string transactionSetupIDField;
        
        private string transactionSetupAccountIDField;
        
        private string transactionSetupAcceptorIDField;
        
        private string transactionSetupApplicationIDField;
        
        private string transactionSetupApplicationNameField;
        
        private string transactionSetupApplicationVersionField;
        
        private TransactionSetupMethod transactionSetupMethodField;
        
        private Device deviceField;
        
        private BooleanType embeddedField;
        
        private BooleanType cVVRequiredField;
        
        private BooleanType autoReturnField;
        
        private string companyNameField;
        
        private string logoURLField;
        
        private string taglineField;
        
        private string welcomeMessageField;
        
        private string returnURLField;
        
        private string returnURLTitleField;
        
        private string orderDetailsField;
        
        private string processTransactionTitleField;
        
        private string validationCodeField;
        
        private DeviceInputCode deviceInputCodeField;
        
        private string customCssField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransactionSetupID {
            get {
                return this.transactionSetupIDField;
            }
            set {
                this.transactionSetupIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TransactionSetupAccountID {
            get {
                return this.transactionSetupAccountIDField;
            }
            set {
                this.transactionSetupAccountIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TransactionSetupAcceptorID {
            get {
                return this.transactionSetupAcceptorIDField;
            }
            set {
                this.transactionSetupAcceptorIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransactionSetupApplicationID {
            get {
                return this.transactionSetupApplicationIDField;
            }
            set {
                this.transactionSetupApplicationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TransactionSetupApplicationName {
            get {
                return this.transactionSetupApplicationNameField;
            }
            set {
                this.transactionSetupApplicationNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TransactionSetupApplicationVersion {
            get {
                return this.transactionSetupApplicationVersionField;
            }
            set {
                this.transactionSetupApplicationVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TransactionSetupMethod TransactionSetupMethod {
            get {
                return this.transactionSetupMethodField;
            }
            set {
                this.transactionSetupMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public Device Device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public BooleanType Embedded {
            get {
                return this.embeddedField;
            }
            set {
                this.embeddedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public BooleanType CVVRequired {
            get {
                return this.cVVRequiredField;
            }
            set {
                this.cVVRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public BooleanType AutoReturn {
            get {
                return this.autoReturnField;
            }
            set {
                this.autoReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string LogoURL {
            get {
                return this.logoURLField;
            }
            set {
                this.logoURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Tagline {
            get {
                return this.taglineField;
            }
            set {
                this.taglineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string WelcomeMessage {
            get {
                return this.welcomeMessageField;
            }
            set {
                this.welcomeMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ReturnURL {
            get {
                return this.returnURLField;
            }
            set {
                this.returnURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string ReturnURLTitle {
            get {
                return this.returnURLTitleField;
            }
            set {
                this.returnURLTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string OrderDetails {
            get {
                return this.orderDetailsField;
            }
            set {
                this.orderDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ProcessTransactionTitle {
            get {
                return this.processTransactionTitleField;
            }
            set {
                this.processTransactionTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string ValidationCode {
            get {
                return this.validationCodeField;
            }
            set {
                this.validationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public DeviceInputCode DeviceInputCode {
            get {
                return this.deviceInputCodeField;
            }
            set {
                this.deviceInputCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string CustomCss {
            get {
                return this.customCssField;
            }
            set {
                this.customCssField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class DemandDepositAccount {
        
        private DDAAccountType dDAAccountTypeField;
        
        private string accountNumberField;
        
        private string routingNumberField;
        
        private string checkNumberField;
        
        private CheckType checkTypeField;
        
        private string truncatedAccountNumberField;
        
        private string truncatedRoutingNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DDAAccountType DDAAccountType {
            get {
                return this.dDAAccountTypeField;
            }
            set {
                this.dDAAccountTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string RoutingNumber {
            get {
                return this.routingNumberField;
            }
            set {
                this.routingNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CheckNumber {
            get {
                return this.checkNumberField;
            }
            set {
                this.checkNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CheckType CheckType {
            get {
                return this.checkTypeField;
            }
            set {
                this.checkTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TruncatedAccountNumber {
            get {
                return this.truncatedAccountNumberField;
            }
            set {
                this.truncatedAccountNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string TruncatedRoutingNumber {
            get {
                return this.truncatedRoutingNumberField;
            }
            set {
                this.truncatedRoutingNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class Address {
        
        private string billingNameField;
        
        private string billingAddress1Field;
        
        private string billingAddress2Field;
        
        private string billingCityField;
        
        private string billingStateField;
        
        private string billingZipcodeField;
        
        private string billingEmailField;
        
        private string billingPhoneField;
        
        private string shippingNameField;
        
        private string shippingAddress1Field;
        
        private string shippingAddress2Field;
        
        private string shippingCityField;
        
        private string shippingStateField;
        
        private string shippingZipcodeField;
        
        private string shippingEmailField;
        
        private string shippingPhoneField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string BillingName {
            get {
                return this.billingNameField;
            }
            set {
                this.billingNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BillingAddress1 {
            get {
                return this.billingAddress1Field;
            }
            set {
                this.billingAddress1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BillingAddress2 {
            get {
                return this.billingAddress2Field;
            }
            set {
                this.billingAddress2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BillingCity {
            get {
                return this.billingCityField;
            }
            set {
                this.billingCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BillingState {
            get {
                return this.billingStateField;
            }
            set {
                this.billingStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BillingZipcode {
            get {
                return this.billingZipcodeField;
            }
            set {
                this.billingZipcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string BillingEmail {
            get {
                return this.billingEmailField;
            }
            set {
                this.billingEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string BillingPhone {
            get {
                return this.billingPhoneField;
            }
            set {
                this.billingPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ShippingName {
            get {
                return this.shippingNameField;
            }
            set {
                this.shippingNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ShippingAddress1 {
            get {
                return this.shippingAddress1Field;
            }
            set {
                this.shippingAddress1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ShippingAddress2 {
            get {
                return this.shippingAddress2Field;
            }
            set {
                this.shippingAddress2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string ShippingCity {
            get {
                return this.shippingCityField;
            }
            set {
                this.shippingCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ShippingState {
            get {
                return this.shippingStateField;
            }
            set {
                this.shippingStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ShippingZipcode {
            get {
                return this.shippingZipcodeField;
            }
            set {
                this.shippingZipcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string ShippingEmail {
            get {
                return this.shippingEmailField;
            }
            set {
                this.shippingEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ShippingPhone {
            get {
                return this.shippingPhoneField;
            }
            set {
                this.shippingPhoneField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class PaymentAccount {
        
        private string paymentAccountIDField;
        
        private PaymentAccountType paymentAccountTypeField;
        
        private string paymentBrandField;
        
        private string paymentAccountReferenceNumberField;
        
        private string transactionSetupIDField;
        
        private PASSUpdaterBatchStatus pASSUpdaterBatchStatusField;
        
        private PASSUpdaterOption pASSUpdaterOptionField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PaymentAccountID {
            get {
                return this.paymentAccountIDField;
            }
            set {
                this.paymentAccountIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PaymentAccountType PaymentAccountType {
            get {
                return this.paymentAccountTypeField;
            }
            set {
                this.paymentAccountTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PaymentBrand {
            get {
                return this.paymentBrandField;
            }
            set {
                this.paymentBrandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PaymentAccountReferenceNumber {
            get {
                return this.paymentAccountReferenceNumberField;
            }
            set {
                this.paymentAccountReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TransactionSetupID {
            get {
                return this.transactionSetupIDField;
            }
            set {
                this.transactionSetupIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public PASSUpdaterBatchStatus PASSUpdaterBatchStatus {
            get {
                return this.pASSUpdaterBatchStatusField;
            }
            set {
                this.pASSUpdaterBatchStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public PASSUpdaterOption PASSUpdaterOption {
            get {
                return this.pASSUpdaterOptionField;
            }
            set {
                this.pASSUpdaterOptionField = value;
            }
        }
    }
}

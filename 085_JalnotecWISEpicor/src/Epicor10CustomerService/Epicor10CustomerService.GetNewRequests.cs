/*
 * Defines the request messages for calls to a remote customer service. Each class carries a
 * customer tableset plus the key values that name the customer, ship-to, partner or other child
 * record the call concerns. WCF sends each one as a single wrapper element named after the
 * operation in the "Erp:BO:Customer" namespace, with the public fields written as child elements
 * in ascending Order, the tableset first at Order 0. The classes share no state and run no logic:
 * callers fill the fields, through the full constructor or by assignment after the empty one, then
 * pass the object to the service call.
 */
namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustomerAttch", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustomerAttchRequest {
        
        /// <summary>
        /// The tableset travels as an element named "ds" in the Erp:BO:Customer namespace. The
        /// element name comes from the field name because the attribute sets no Name, so renaming
        /// the field changes the element the service reads.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        /// <summary>
        /// Order 1 places custNum right after the tableset. The Order values, not the order of
        /// declaration, decide the sequence of elements, so changing them moves the key to a
        /// position the service does not expect.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        /// <summary>
        /// The parameterless constructor leaves ds null and custNum 0. A caller that uses it must
        /// assign both fields before sending, otherwise the message carries those defaults.
        /// </summary>
        public GetNewCustomerAttchRequest() {
        }
        
        /// <summary>
        /// Both arguments are copied as given, with no checks, so a null ds or a zero custNum goes
        /// into the message unchanged. Example: new GetNewCustomerAttchRequest(set, 5) is sent as a
        /// GetNewCustomerAttch wrapper holding ds and then custNum 5.
        /// </summary>
        public GetNewCustomerAttchRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewPartner", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewPartnerRequest {
        
        /// <summary>
        /// Unlike every other request in this namespace, this one has no custNum. The target is
        /// identified by the pair partnerNum and partnerType instead.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int partnerNum;
        
        /// <summary>
        /// partnerType is the third element (Order 2), after partnerNum. Both are plain ints, so a
        /// field left unset goes out as 0 rather than being omitted.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public int partnerType;
        
        public GetNewPartnerRequest() {
        }
        
        /// <summary>
        /// The argument order matches the element order: ds, partnerNum, partnerType. Because both
        /// keys are int, passing them swapped compiles without complaint but sends each value in
        /// the other's element.
        /// </summary>
        public GetNewPartnerRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int partnerNum, int partnerType) {
            this.ds = ds;
            this.partnerNum = partnerNum;
            this.partnerType = partnerType;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustBillTo", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustBillToRequest {
        
        /// <summary>
        /// The shape, a tableset plus custNum, is the same as GetNewCustomerAttchRequest. In the
        /// serialized body only the wrapper element name, GetNewCustBillTo, tells the two apart.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public GetNewCustBillToRequest() {
        }
        
        /// <summary>
        /// The fields stay public and writable after construction. The same instance can therefore
        /// be altered, for example given another custNum, and sent again.
        /// </summary>
        public GetNewCustBillToRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustBank", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustBankRequest {
        
        /// <summary>
        /// The tableset comes first here as in every request in this namespace, so code that builds
        /// several of these requests in turn can pass the same CustomerTableset object to each.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        /// <summary>
        /// custNum accepts the full int range, including zero and negatives. Nothing here validates
        /// it; any limits belong to the service.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public GetNewCustBankRequest() {
        }
        
        public GetNewCustBankRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustDfltDocType", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustDfltDocTypeRequest {
        
        /// <summary>
        /// The request for GetNewCustDfltDocType has the same two members as the bill-to and bank
        /// requests, and is distinguished on the wire only by its wrapper name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public GetNewCustDfltDocTypeRequest() {
        }
        
        public GetNewCustDfltDocTypeRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustIC", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustICRequest {
        
        /// <summary>
        /// This class has the most body members of any here: ds, custNum, shipToNum and icTypeID at
        /// Orders 0 to 3.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        /// <summary>
        /// shipToNum is a string, so unlike the int keys it can be null or empty. This class passes
        /// on whatever value it is given.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string shipToNum;
        
        /// <summary>
        /// icTypeID is the last element (Order 3). Adding a new member would need a higher Order to
        /// keep the existing sequence intact.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public string icTypeID;
        
        public GetNewCustICRequest() {
        }
        
        /// <summary>
        /// Example: new GetNewCustICRequest(set, 42, "S1", "T1") writes ds, then custNum 42,
        /// shipToNum "S1" and icTypeID "T1". Since the last two are both strings, swapping them at
        /// the call site compiles silently.
        /// </summary>
        public GetNewCustICRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum, string shipToNum, string icTypeID) {
            this.ds = ds;
            this.custNum = custNum;
            this.shipToNum = shipToNum;
            this.icTypeID = icTypeID;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustLabExpRate", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustLabExpRateRequest {
        
        /// <summary>
        /// This is the customer-level request. GetNewShipToLabExpRateRequest, further down, has the
        /// same members plus shipToNum.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public GetNewCustLabExpRateRequest() {
        }
        
        public GetNewCustLabExpRateRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustMandate", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustMandateRequest {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        /// <summary>
        /// mandateType is a string at Order 2. It follows custNum and is copied through without any
        /// check against a list of values.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string mandateType;
        
        public GetNewCustMandateRequest() {
        }
        
        /// <summary>
        /// The arguments map one to one onto ds, custNum and mandateType in that order. Omitting
        /// mandateType is not possible through this constructor, only by using the empty one and
        /// leaving the field null.
        /// </summary>
        public GetNewCustMandateRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum, string mandateType) {
            this.ds = ds;
            this.custNum = custNum;
            this.mandateType = mandateType;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustomerDocs", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustomerDocsRequest {
        
        /// <summary>
        /// Members are ds, custNum and shipToNum at Orders 0 to 2, the same three-member shape used
        /// by the price list and ship-to child requests.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string shipToNum;
        
        public GetNewCustomerDocsRequest() {
        }
        
        /// <summary>
        /// The values are stored as passed. A null shipToNum is kept as null, while an empty string
        /// stays empty; the two are distinct values for the serializer.
        /// </summary>
        public GetNewCustomerDocsRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum, string shipToNum) {
            this.ds = ds;
            this.custNum = custNum;
            this.shipToNum = shipToNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustRestriction", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustRestrictionRequest {
        
        /// <summary>
        /// This is the customer-level restriction request with a custNum key only.
        /// GetNewShipToRestrictionRequest adds shipToNum for the ship-to level.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public GetNewCustRestrictionRequest() {
        }
        
        public GetNewCustRestrictionRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustUPSEmail", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustUPSEmailRequest {
        
        /// <summary>
        /// The layout is the same two-member one used by several requests here. Only the wrapper
        /// name GetNewCustUPSEmail differs in the body.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public GetNewCustUPSEmailRequest() {
        }
        
        public GetNewCustUPSEmailRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustomerDiscPriceLst", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustomerDiscPriceLstRequest {
        
        /// <summary>
        /// The members match GetNewCustomerFSPriceListRequest exactly (ds, custNum, shipToNum).
        /// Mixing up the two classes would still compile and serialize, but under the other wrapper
        /// name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string shipToNum;
        
        public GetNewCustomerDiscPriceLstRequest() {
        }
        
        public GetNewCustomerDiscPriceLstRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum, string shipToNum) {
            this.ds = ds;
            this.custNum = custNum;
            this.shipToNum = shipToNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustomerFSPriceList", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewCustomerFSPriceListRequest {
        
        /// <summary>
        /// Same three-member layout as the DiscPriceLst request above, sent under the wrapper
        /// GetNewCustomerFSPriceList.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string shipToNum;
        
        public GetNewCustomerFSPriceListRequest() {
        }
        
        /// <summary>
        /// The argument order is tableset, customer key, ship-to key, matching Orders 0, 1 and 2.
        /// </summary>
        public GetNewCustomerFSPriceListRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum, string shipToNum) {
            this.ds = ds;
            this.custNum = custNum;
            this.shipToNum = shipToNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewGlbCustCred", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewGlbCustCredRequest {
        
        /// <summary>
        /// There are two members only, ds and custNum. Nothing else narrows which record the call
        /// concerns.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public GetNewGlbCustCredRequest() {
        }
        
        public GetNewGlbCustCredRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewShipTo", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewShipToRequest {
        
        /// <summary>
        /// Despite the ShipTo name, this request takes custNum only and no shipToNum, unlike the
        /// other ShipTo-named requests in this namespace.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public GetNewShipToRequest() {
        }
        
        /// <summary>
        /// A zero custNum from an unset variable is sent as is, since the constructor does no
        /// checks.
        /// </summary>
        public GetNewShipToRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewShipToAttch", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewShipToAttchRequest {
        
        /// <summary>
        /// This ship-to-level counterpart of GetNewCustomerAttchRequest adds shipToNum at Order 2.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string shipToNum;
        
        public GetNewShipToAttchRequest() {
        }
        
        public GetNewShipToAttchRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum, string shipToNum) {
            this.ds = ds;
            this.custNum = custNum;
            this.shipToNum = shipToNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewShipToRestriction", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewShipToRestrictionRequest {
        
        /// <summary>
        /// The ship-to level restriction request adds shipToNum after custNum, so both keys are
        /// needed to address a ship-to under a customer.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string shipToNum;
        
        public GetNewShipToRestrictionRequest() {
        }
        
        public GetNewShipToRestrictionRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum, string shipToNum) {
            this.ds = ds;
            this.custNum = custNum;
            this.shipToNum = shipToNum;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetNewShipToLabExpRate", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class GetNewShipToLabExpRateRequest {
        
        /// <summary>
        /// This ship-to counterpart of GetNewCustLabExpRateRequest is identical except for the
        /// extra shipToNum element and the wrapper name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string shipToNum;
        
        public GetNewShipToLabExpRateRequest() {
        }
        
        /// <summary>
        /// Like every full constructor here, it only copies its arguments into fields. Any checking
        /// of custNum or shipToNum happens in the service, not in this class.
        /// </summary>
        public GetNewShipToLabExpRateRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum, string shipToNum) {
            this.ds = ds;
            this.custNum = custNum;
            this.shipToNum = shipToNum;
        }
    }
}

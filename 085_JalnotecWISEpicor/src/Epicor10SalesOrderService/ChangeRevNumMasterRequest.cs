namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangeRevNumMaster", WrapperNamespace = "Erp:BO:SalesOrder", IsWrapped = true)]
    public class ChangeRevNumMasterRequest
    {
        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 0)]
        public bool checkPartRevChange;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 1)]
        public bool checkComponents;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 2)]
        public bool removeKitComponents;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 3)]
        public bool suppressUserPrompts;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 4)]
        public string proposedRev;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 5)]
        public SalesOrderTableset ds;

        public ChangeRevNumMasterRequest()
        {
        }

        public ChangeRevNumMasterRequest(
            bool checkPartRevChange,
            bool checkComponents,
            bool removeKitComponents,
            bool suppressUserPrompts,
            string proposedRev,
            SalesOrderTableset ds)
        {
            this.checkPartRevChange = checkPartRevChange;
            this.checkComponents = checkComponents;
            this.removeKitComponents = removeKitComponents;
            this.suppressUserPrompts = suppressUserPrompts;
            this.proposedRev = proposedRev;
            this.ds = ds;
        }
    }
}

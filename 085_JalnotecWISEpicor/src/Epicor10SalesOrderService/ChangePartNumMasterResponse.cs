namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangePartNumMasterResponse", WrapperNamespace = "Erp:BO:SalesOrder", IsWrapped = true)]
    public class ChangePartNumMasterResponse
    {
        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 0)]
        public string partNum;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 1)]
        public bool lSubstitutePartExist;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 2)]
        public bool lIsPhantom;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 3)]
        public string uomCode;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 4)]
        public string cDeleteComponentsMessage;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 5)]
        public string questionString;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 6)]
        public string cWarningMessage;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 7)]
        public bool multipleMatch;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 8)]
        public bool promptToExplodeBOM;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 9)]
        public string cConfigPartMessage;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 10)]
        public string cSubPartMessage;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 11)]
        public string explodeBOMerrMessage;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 12)]
        public string cMsgType;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 13)]
        public bool multiSubsAvail;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 14)]
        public bool runOutQtyAvail;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 15)]
        public SalesOrderTableset ds;

        public ChangePartNumMasterResponse()
        {
        }

        public ChangePartNumMasterResponse(
            string partNum,
            bool lSubstitutePartExist,
            bool lIsPhantom,
            string uomCode,
            string cDeleteComponentsMessage,
            string questionString,
            string cWarningMessage,
            bool multipleMatch,
            bool promptToExplodeBOM,
            string cConfigPartMessage,
            string cSubPartMessage,
            string explodeBOMerrMessage,
            string cMsgType,
            bool multiSubsAvail,
            bool runOutQtyAvail,
            SalesOrderTableset ds)
        {
            this.partNum = partNum;
            this.lSubstitutePartExist = lSubstitutePartExist;
            this.lIsPhantom = lIsPhantom;
            this.uomCode = uomCode;
            this.cDeleteComponentsMessage = cDeleteComponentsMessage;
            this.questionString = questionString;
            this.cWarningMessage = cWarningMessage;
            this.multipleMatch = multipleMatch;
            this.promptToExplodeBOM = promptToExplodeBOM;
            this.cConfigPartMessage = cConfigPartMessage;
            this.cSubPartMessage = cSubPartMessage;
            this.explodeBOMerrMessage = explodeBOMerrMessage;
            this.cMsgType = cMsgType;
            this.multiSubsAvail = multiSubsAvail;
            this.runOutQtyAvail = runOutQtyAvail;
            this.ds = ds;
        }
    }
}

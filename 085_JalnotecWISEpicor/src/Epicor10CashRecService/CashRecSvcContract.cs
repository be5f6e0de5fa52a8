using System;
using System.Threading.Tasks;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.ServiceModel.Description;
using System.Xml.Serialization;
using System.Xml.Schema;
using Jalnotec.WIS.Broker;
namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="Erp:BO:CashRec", ConfigurationName="Epicor10CashRecService.CashRecSvcContract")]
	public interface CashRecSvcContract
	{
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumberBankRec", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumberBankRecResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CashRecService.EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumberBankRecEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		AssignLegalNumberBankRecResponse AssignLegalNumberBankRec(AssignLegalNumberBankRecRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumberBankRec", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumberBankRecResponse")]
		System.Threading.Tasks.Task<AssignLegalNumberBankRecResponse> AssignLegalNumberBankRecAsync(AssignLegalNumberBankRecRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/DeleteMasterBankRec", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/DeleteMasterBankRecResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/DeleteMasterBankRecEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		DeleteMasterBankRecResponse DeleteMasterBankRec(DeleteMasterBankRecRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/DeleteMasterBankRec", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/DeleteMasterBankRecResponse")]
		System.Threading.Tasks.Task<DeleteMasterBankRecResponse> DeleteMasterBankRecAsync(DeleteMasterBankRecRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHead", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewCashHeadResponse GetNewCashHead(GetNewCashHeadRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHead", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadResponse")]
		System.Threading.Tasks.Task<GetNewCashHeadResponse> GetNewCashHeadAsync(GetNewCashHeadRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadAttch", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadAttchResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadAttchEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewCashHeadAttchResponse GetNewCashHeadAttch(GetNewCashHeadAttchRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadAttch", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadAttchResponse")]
		System.Threading.Tasks.Task<GetNewCashHeadAttchResponse> GetNewCashHeadAttchAsync(GetNewCashHeadAttchRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTran", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewBankTranResponse GetNewBankTran(GetNewBankTranRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTran", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranResponse")]
		System.Threading.Tasks.Task<GetNewBankTranResponse> GetNewBankTranAsync(GetNewBankTranRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTaxDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTaxDtlResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTaxDtlEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewBankTranTaxDtlResponse GetNewBankTranTaxDtl(GetNewBankTranTaxDtlRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTaxDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTaxDtlResponse")]
		System.Threading.Tasks.Task<GetNewBankTranTaxDtlResponse> GetNewBankTranTaxDtlAsync(GetNewBankTranTaxDtlRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTGLC", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTGLCResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTGLCEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewBankTranTGLCResponse GetNewBankTranTGLC(GetNewBankTranTGLCRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTGLC", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranTGLCResponse")]
		System.Threading.Tasks.Task<GetNewBankTranTGLCResponse> GetNewBankTranTGLCAsync(GetNewBankTranTGLCRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewDebNote", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewDebNoteResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewDebNoteEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewDebNoteResponse GetNewDebNote(GetNewDebNoteRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewDebNote", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewDebNoteResponse")]
		System.Threading.Tasks.Task<GetNewDebNoteResponse> GetNewDebNoteAsync(GetNewDebNoteRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashDtlResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashDtlEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewCashDtlResponse GetNewCashDtl(GetNewCashDtlRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashDtlResponse")]
		System.Threading.Tasks.Task<GetNewCashDtlResponse> GetNewCashDtlAsync(GetNewCashDtlRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCDTaxDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCDTaxDtlResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCDTaxDtlEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewCDTaxDtlResponse GetNewCDTaxDtl(GetNewCDTaxDtlRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCDTaxDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCDTaxDtlResponse")]
		System.Threading.Tasks.Task<GetNewCDTaxDtlResponse> GetNewCDTaxDtlAsync(GetNewCDTaxDtlRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadTGLC", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadTGLCResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadTGLCEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewCashHeadTGLCResponse GetNewCashHeadTGLC(GetNewCashHeadTGLCRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadTGLC", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadTGLCResponse")]
		System.Threading.Tasks.Task<GetNewCashHeadTGLCResponse> GetNewCashHeadTGLCAsync(GetNewCashHeadTGLCRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewTaxDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewTaxDtlResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewTaxDtlEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewTaxDtlResponse GetNewTaxDtl(GetNewTaxDtlRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewTaxDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewTaxDtlResponse")]
		System.Threading.Tasks.Task<GetNewTaxDtlResponse> GetNewTaxDtlAsync(GetNewTaxDtlRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/DeleteByID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/DeleteByIDResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/DeleteByIDEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		void DeleteByID(string groupID, int headNum);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/DeleteByID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/DeleteByIDResponse")]
		System.Threading.Tasks.Task DeleteByIDAsync(string groupID, int headNum);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetByID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetByIDResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetByIDEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CashRecTableset GetByID(string groupID, int headNum);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetByID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetByIDResponse")]
		System.Threading.Tasks.Task<CashRecTableset> GetByIDAsync(string groupID, int headNum);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetList", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetListResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetListEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetListResponse GetList(GetListRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetList", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetListResponse")]
		System.Threading.Tasks.Task<GetListResponse> GetListAsync(GetListRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetRows", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetRowsResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetRowsEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetRowsResponse GetRows(GetRowsRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetRows", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetRowsResponse")]
		System.Threading.Tasks.Task<GetRowsResponse> GetRowsAsync(GetRowsRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowIDResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowIDEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CashRecTableset GetBySysRowID(System.Guid id);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowIDResponse")]
		System.Threading.Tasks.Task<CashRecTableset> GetBySysRowIDAsync(System.Guid id);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowIDsResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowIDsEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CashRecTableset GetBySysRowIDs(System.Guid[] ids);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetBySysRowIDsResponse")]
		System.Threading.Tasks.Task<CashRecTableset> GetBySysRowIDsAsync(System.Guid[] ids);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/Update", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/UpdateResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/UpdateEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		UpdateResponse Update(UpdateRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/Update", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/UpdateResponse")]
		System.Threading.Tasks.Task<UpdateResponse> UpdateAsync(UpdateRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/UpdateExt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/UpdateExtResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/UpdateExtEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		UpdateExtResponse UpdateExt(UpdateExtRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/UpdateExt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/UpdateExtResponse")]
		System.Threading.Tasks.Task<UpdateExtResponse> UpdateExtAsync(UpdateExtRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/IsUnAppliedDNExists", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/IsUnAppliedDNExistsResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/IsUnAppliedDNExistsEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		bool IsUnAppliedDNExists(string groupID, int cashHeadNum);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/IsUnAppliedDNExists", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/IsUnAppliedDNExistsResponse")]
		System.Threading.Tasks.Task<bool> IsUnAppliedDNExistsAsync(string groupID, int cashHeadNum);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumber", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumberResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumberEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		AssignLegalNumberResponse AssignLegalNumber(AssignLegalNumberRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumber", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/AssignLegalNumberResponse")]
		System.Threading.Tasks.Task<AssignLegalNumberResponse> AssignLegalNumberAsync(AssignLegalNumberRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetByIDTracker", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetByIDTrackerResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetByIDTrackerEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetByIDTrackerResponse GetByIDTracker(GetByIDTrackerRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetByIDTracker", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetByIDTrackerResponse")]
		System.Threading.Tasks.Task<GetByIDTrackerResponse> GetByIDTrackerAsync(GetByIDTrackerRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CalcTaxRecNumber", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CalcTaxRecNumberResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/CalcTaxRecNumberEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CalcTaxRecNumberResponse CalcTaxRecNumber(CalcTaxRecNumberRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CalcTaxRecNumber", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CalcTaxRecNumberResponse")]
		System.Threading.Tasks.Task<CalcTaxRecNumberResponse> CalcTaxRecNumberAsync(CalcTaxRecNumberRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CashRecGetInvoices", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CashRecGetInvoicesResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/CashRecGetInvoicesEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ARInvcAllocTableset CashRecGetInvoices(System.Nullable<System.DateTime> payDay, string whereClause);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CashRecGetInvoices", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CashRecGetInvoicesResponse")]
		System.Threading.Tasks.Task<ARInvcAllocTableset> CashRecGetInvoicesAsync(System.Nullable<System.DateTime> payDay, string whereClause);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CCClear", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CCClearResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/CCClearEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CCClearResponse CCClear(CCClearRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CCClear", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CCClearResponse")]
		System.Threading.Tasks.Task<CCClearResponse> CCClearAsync(CCClearRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CCLoadTranData", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CCLoadTranDataResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/CCLoadTranDataEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CCLoadTranDataResponse CCLoadTranData(CCLoadTranDataRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CCLoadTranData", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CCLoadTranDataResponse")]
		System.Threading.Tasks.Task<CCLoadTranDataResponse> CCLoadTranDataAsync(CCLoadTranDataRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CCProcessCard", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CCProcessCardResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/CCProcessCardEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CCProcessCardResponse CCProcessCard(CCProcessCardRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CCProcessCard", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CCProcessCardResponse")]
		System.Threading.Tasks.Task<CCProcessCardResponse> CCProcessCardAsync(CCProcessCardRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeBankAmount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeBankAmountResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeBankAmountEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeBankAmountResponse ChangeBankAmount(ChangeBankAmountRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeBankAmount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeBankAmountResponse")]
		System.Threading.Tasks.Task<ChangeBankAmountResponse> ChangeBankAmountAsync(ChangeBankAmountRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeBankExchangeRate", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeBankExchangeRateResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeBankExchangeRateEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeBankExchangeRateResponse ChangeBankExchangeRate(ChangeBankExchangeRateRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeBankExchangeRate", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeBankExchangeRateResponse")]
		System.Threading.Tasks.Task<ChangeBankExchangeRateResponse> ChangeBankExchangeRateAsync(ChangeBankExchangeRateRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeBankReceiptExgRate", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeBankReceiptExgRateResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeBankReceiptExgRateEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeBankReceiptExgRateResponse ChangeBankReceiptExgRate(ChangeBankReceiptExgRateRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeBankReceiptExgRate", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeBankReceiptExgRateResponse")]
		System.Threading.Tasks.Task<ChangeBankReceiptExgRateResponse> ChangeBankReceiptExgRateAsync(ChangeBankReceiptExgRateRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeCCAmounts", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeCCAmountsResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeCCAmountsEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeCCAmountsResponse ChangeCCAmounts(ChangeCCAmountsRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeCCAmounts", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeCCAmountsResponse")]
		System.Threading.Tasks.Task<ChangeCCAmountsResponse> ChangeCCAmountsAsync(ChangeCCAmountsRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeCreditExp", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeCreditExpResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeCreditExpEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeCreditExpResponse ChangeCreditExp(ChangeCreditExpRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeCreditExp", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeCreditExpResponse")]
		System.Threading.Tasks.Task<ChangeCreditExpResponse> ChangeCreditExpAsync(ChangeCreditExpRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeDNAmount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeDNAmountResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeDNAmountEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeDNAmountResponse ChangeDNAmount(ChangeDNAmountRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeDNAmount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeDNAmountResponse")]
		System.Threading.Tasks.Task<ChangeDNAmountResponse> ChangeDNAmountAsync(ChangeDNAmountRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeIncomeTaxCode", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeIncomeTaxCodeResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeIncomeTaxCodeEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeIncomeTaxCodeResponse ChangeIncomeTaxCode(ChangeIncomeTaxCodeRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeIncomeTaxCode", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeIncomeTaxCodeResponse")]
		System.Threading.Tasks.Task<ChangeIncomeTaxCodeResponse> ChangeIncomeTaxCodeAsync(ChangeIncomeTaxCodeRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptAmt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptAmtResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptAmtEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeReceiptAmtResponse ChangeReceiptAmt(ChangeReceiptAmtRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptAmt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptAmtResponse")]
		System.Threading.Tasks.Task<ChangeReceiptAmtResponse> ChangeReceiptAmtAsync(ChangeReceiptAmtRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptCurrency", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptCurrencyResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptCurrencyEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeReceiptCurrencyResponse ChangeReceiptCurrency(ChangeReceiptCurrencyRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptCurrency", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeReceiptCurrencyResponse")]
		System.Threading.Tasks.Task<ChangeReceiptCurrencyResponse> ChangeReceiptCurrencyAsync(ChangeReceiptCurrencyRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeSettlementExgRate", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeSettlementExgRateResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeSettlementExgRateEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeSettlementExgRateResponse ChangeSettlementExgRate(ChangeSettlementExgRateRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeSettlementExgRate", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeSettlementExgRateResponse")]
		System.Threading.Tasks.Task<ChangeSettlementExgRateResponse> ChangeSettlementExgRateAsync(ChangeSettlementExgRateRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeTaxWhld", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeTaxWhldResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeTaxWhldEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeTaxWhldResponse ChangeTaxWhld(ChangeTaxWhldRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeTaxWhld", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeTaxWhldResponse")]
		System.Threading.Tasks.Task<ChangeTaxWhldResponse> ChangeTaxWhldAsync(ChangeTaxWhldRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeTranAmt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeTranAmtResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ChangeTranAmtEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ChangeTranAmtResponse ChangeTranAmt(ChangeTranAmtRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ChangeTranAmt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ChangeTranAmtResponse")]
		System.Threading.Tasks.Task<ChangeTranAmtResponse> ChangeTranAmtAsync(ChangeTranAmtRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CheckDocumentIsLocked", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CheckDocumentIsLockedResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/CheckDocumentIsLockedEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		void CheckDocumentIsLocked(string keyValue, string keyValue2);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CheckDocumentIsLocked", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CheckDocumentIsLockedResponse")]
		System.Threading.Tasks.Task CheckDocumentIsLockedAsync(string keyValue, string keyValue2);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CreateChecks", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CreateChecksResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/CreateChecksEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CreateChecksResponse CreateChecks(CreateChecksRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CreateChecks", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CreateChecksResponse")]
		System.Threading.Tasks.Task<CreateChecksResponse> CreateChecksAsync(CreateChecksRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CreateNewDebitNote", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CreateNewDebitNoteResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/CreateNewDebitNoteEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CreateNewDebitNoteResponse CreateNewDebitNote(CreateNewDebitNoteRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/CreateNewDebitNote", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/CreateNewDebitNoteResponse")]
		System.Threading.Tasks.Task<CreateNewDebitNoteResponse> CreateNewDebitNoteAsync(CreateNewDebitNoteRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/DeleteMaster", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/DeleteMasterResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/DeleteMasterEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		DeleteMasterResponse DeleteMaster(DeleteMasterRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/DeleteMaster", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/DeleteMasterResponse")]
		System.Threading.Tasks.Task<DeleteMasterResponse> DeleteMasterAsync(DeleteMasterRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/DeleteNegativeReceipts", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/DeleteNegativeReceiptsResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/DeleteNegativeReceiptsEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		void DeleteNegativeReceipts(string pcGroupID);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/DeleteNegativeReceipts", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/DeleteNegativeReceiptsResponse")]
		System.Threading.Tasks.Task DeleteNegativeReceiptsAsync(string pcGroupID);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/EnterCustDebNote", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/EnterCustDebNoteResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/EnterCustDebNoteEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		EnterCustDebNoteResponse EnterCustDebNote(EnterCustDebNoteRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/EnterCustDebNote", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/EnterCustDebNoteResponse")]
		System.Threading.Tasks.Task<EnterCustDebNoteResponse> EnterCustDebNoteAsync(EnterCustDebNoteRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GenerateCashDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GenerateCashDtlResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GenerateCashDtlEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		CashRecTableset GenerateCashDtl(string groupID, int headNum, int invoiceNum, bool takeDiscount);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GenerateCashDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GenerateCashDtlResponse")]
		System.Threading.Tasks.Task<CashRecTableset> GenerateCashDtlAsync(string groupID, int headNum, int invoiceNum, bool takeDiscount);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetAdjAmtTax", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetAdjAmtTaxResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetAdjAmtTaxEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		[return: System.ServiceModel.MessageParameterAttribute(Name="adjustAmtTax")]
		decimal GetAdjAmtTax(int invoiceNum);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetAdjAmtTax", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetAdjAmtTaxResponse")]
		[return: System.ServiceModel.MessageParameterAttribute(Name="adjustAmtTax")]
		System.Threading.Tasks.Task<decimal> GetAdjAmtTaxAsync(int invoiceNum);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetBankFeeDefaultAccount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetBankFeeDefaultAccountResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetBankFeeDefaultAccountEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetBankFeeDefaultAccountResponse GetBankFeeDefaultAccount(GetBankFeeDefaultAccountRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetBankFeeDefaultAccount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetBankFeeDefaultAccountResponse")]
		System.Threading.Tasks.Task<GetBankFeeDefaultAccountResponse> GetBankFeeDefaultAccountAsync(GetBankFeeDefaultAccountRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetCashHeadDefaultAccount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetCashHeadDefaultAccountResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetCashHeadDefaultAccountEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetCashHeadDefaultAccountResponse GetCashHeadDefaultAccount(GetCashHeadDefaultAccountRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetCashHeadDefaultAccount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetCashHeadDefaultAccountResponse")]
		System.Threading.Tasks.Task<GetCashHeadDefaultAccountResponse> GetCashHeadDefaultAccountAsync(GetCashHeadDefaultAccountRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetCurrencyInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetCurrencyInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetCurrencyInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetCurrencyInfoResponse GetCurrencyInfo(GetCurrencyInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetCurrencyInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetCurrencyInfoResponse")]
		System.Threading.Tasks.Task<GetCurrencyInfoResponse> GetCurrencyInfoAsync(GetCurrencyInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetCustomerInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetCustomerInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetCustomerInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetCustomerInfoResponse GetCustomerInfo(GetCustomerInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetCustomerInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetCustomerInfoResponse")]
		System.Threading.Tasks.Task<GetCustomerInfoResponse> GetCustomerInfoAsync(GetCustomerInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDefaultLegalNumOpts", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDefaultLegalNumOptsResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetDefaultLegalNumOptsEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetDefaultLegalNumOptsResponse GetDefaultLegalNumOpts(GetDefaultLegalNumOptsRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDefaultLegalNumOpts", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDefaultLegalNumOptsResponse")]
		System.Threading.Tasks.Task<GetDefaultLegalNumOptsResponse> GetDefaultLegalNumOptsAsync(GetDefaultLegalNumOptsRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDNInvInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDNInvInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetDNInvInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetDNInvInfoResponse GetDNInvInfo(GetDNInvInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDNInvInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDNInvInfoResponse")]
		System.Threading.Tasks.Task<GetDNInvInfoResponse> GetDNInvInfoAsync(GetDNInvInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlDiscountInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlDiscountInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlDiscountInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetDtlDiscountInfoResponse GetDtlDiscountInfo(GetDtlDiscountInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlDiscountInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlDiscountInfoResponse")]
		System.Threading.Tasks.Task<GetDtlDiscountInfoResponse> GetDtlDiscountInfoAsync(GetDtlDiscountInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlInvoiceInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlInvoiceInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlInvoiceInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetDtlInvoiceInfoResponse GetDtlInvoiceInfo(GetDtlInvoiceInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlInvoiceInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlInvoiceInfoResponse")]
		System.Threading.Tasks.Task<GetDtlInvoiceInfoResponse> GetDtlInvoiceInfoAsync(GetDtlInvoiceInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlLegalNumberInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlLegalNumberInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlLegalNumberInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetDtlLegalNumberInfoResponse GetDtlLegalNumberInfo(GetDtlLegalNumberInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlLegalNumberInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlLegalNumberInfoResponse")]
		System.Threading.Tasks.Task<GetDtlLegalNumberInfoResponse> GetDtlLegalNumberInfoAsync(GetDtlLegalNumberInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetDtlTranAmtInfoResponse GetDtlTranAmtInfo(GetDtlTranAmtInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfoResponse")]
		System.Threading.Tasks.Task<GetDtlTranAmtInfoResponse> GetDtlTranAmtInfoAsync(GetDtlTranAmtInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfoExt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfoExtResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfoExtEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		void GetDtlTranAmtInfoExt(string cashDeskID, int referenceNum, System.Nullable<System.DateTime> applyDate, System.Nullable<System.DateTime> exchangeRateDate);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfoExt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetDtlTranAmtInfoExtResponse")]
		System.Threading.Tasks.Task GetDtlTranAmtInfoExtAsync(string cashDeskID, int referenceNum, System.Nullable<System.DateTime> applyDate, System.Nullable<System.DateTime> exchangeRateDate);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetHdrInvoiceInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetHdrInvoiceInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetHdrInvoiceInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetHdrInvoiceInfoResponse GetHdrInvoiceInfo(GetHdrInvoiceInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetHdrInvoiceInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetHdrInvoiceInfoResponse")]
		System.Threading.Tasks.Task<GetHdrInvoiceInfoResponse> GetHdrInvoiceInfoAsync(GetHdrInvoiceInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetHdrLegalNumberInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetHdrLegalNumberInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetHdrLegalNumberInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetHdrLegalNumberInfoResponse GetHdrLegalNumberInfo(GetHdrLegalNumberInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetHdrLegalNumberInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetHdrLegalNumberInfoResponse")]
		System.Threading.Tasks.Task<GetHdrLegalNumberInfoResponse> GetHdrLegalNumberInfoAsync(GetHdrLegalNumberInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranByHeadNum", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranByHeadNumResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranByHeadNumEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewBankTranByHeadNumResponse GetNewBankTranByHeadNum(GetNewBankTranByHeadNumRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranByHeadNum", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewBankTranByHeadNumResponse")]
		System.Threading.Tasks.Task<GetNewBankTranByHeadNumResponse> GetNewBankTranByHeadNumAsync(GetNewBankTranByHeadNumRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadType", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadTypeResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadTypeEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetNewCashHeadTypeResponse GetNewCashHeadType(GetNewCashHeadTypeRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadType", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetNewCashHeadTypeResponse")]
		System.Threading.Tasks.Task<GetNewCashHeadTypeResponse> GetNewCashHeadTypeAsync(GetNewCashHeadTypeRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetOrderInfoResponse GetOrderInfo(GetOrderInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfoResponse")]
		System.Threading.Tasks.Task<GetOrderInfoResponse> GetOrderInfoAsync(GetOrderInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfo4DskCurr", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfo4DskCurrResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfo4DskCurrEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetOrderInfo4DskCurrResponse GetOrderInfo4DskCurr(GetOrderInfo4DskCurrRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfo4DskCurr", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetOrderInfo4DskCurrResponse")]
		System.Threading.Tasks.Task<GetOrderInfo4DskCurrResponse> GetOrderInfo4DskCurrAsync(GetOrderInfo4DskCurrRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetRateCodeInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetRateCodeInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetRateCodeInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetRateCodeInfoResponse GetRateCodeInfo(GetRateCodeInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetRateCodeInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetRateCodeInfoResponse")]
		System.Threading.Tasks.Task<GetRateCodeInfoResponse> GetRateCodeInfoAsync(GetRateCodeInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetSalesTaxInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetSalesTaxInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetSalesTaxInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetSalesTaxInfoResponse GetSalesTaxInfo(GetSalesTaxInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetSalesTaxInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetSalesTaxInfoResponse")]
		System.Threading.Tasks.Task<GetSalesTaxInfoResponse> GetSalesTaxInfoAsync(GetSalesTaxInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetTaxableInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetTaxableInfoResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetTaxableInfoEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetTaxableInfoResponse GetTaxableInfo(GetTaxableInfoRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetTaxableInfo", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetTaxableInfoResponse")]
		System.Threading.Tasks.Task<GetTaxableInfoResponse> GetTaxableInfoAsync(GetTaxableInfoRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetTranAmt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetTranAmtResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetTranAmtEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		GetTranAmtResponse GetTranAmt(GetTranAmtRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetTranAmt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetTranAmtResponse")]
		System.Threading.Tasks.Task<GetTranAmtResponse> GetTranAmtAsync(GetTranAmtRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/IsDueDateHighLighted", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/IsDueDateHighLightedResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/IsDueDateHighLightedEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		[return: System.ServiceModel.MessageParameterAttribute(Name="bDueDateHighLighted")]
		bool IsDueDateHighLighted(int ipCustNum, System.Nullable<System.DateTime> ipDueDate);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/IsDueDateHighLighted", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/IsDueDateHighLightedResponse")]
		[return: System.ServiceModel.MessageParameterAttribute(Name="bDueDateHighLighted")]
		System.Threading.Tasks.Task<bool> IsDueDateHighLightedAsync(int ipCustNum, System.Nullable<System.DateTime> ipDueDate);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/LeaveCashHead", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/LeaveCashHeadResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/LeaveCashHeadEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		LeaveCashHeadResponse LeaveCashHead(LeaveCashHeadRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/LeaveCashHead", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/LeaveCashHeadResponse")]
		System.Threading.Tasks.Task<LeaveCashHeadResponse> LeaveCashHeadAsync(LeaveCashHeadRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/MassApplyDebitNotes", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/MassApplyDebitNotesResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/MassApplyDebitNotesEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		MassApplyDebitNotesResponse MassApplyDebitNotes(MassApplyDebitNotesRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/MassApplyDebitNotes", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/MassApplyDebitNotesResponse")]
		System.Threading.Tasks.Task<MassApplyDebitNotesResponse> MassApplyDebitNotesAsync(MassApplyDebitNotesRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/MassDelete", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/MassDeleteResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/MassDeleteEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		void MassDelete(string pcGroupID);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/MassDelete", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/MassDeleteResponse")]
		System.Threading.Tasks.Task MassDeleteAsync(string pcGroupID);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/MassGenerateCashDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/MassGenerateCashDtlResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/MassGenerateCashDtlEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		MassGenerateCashDtlResponse MassGenerateCashDtl(MassGenerateCashDtlRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/MassGenerateCashDtl", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/MassGenerateCashDtlResponse")]
		System.Threading.Tasks.Task<MassGenerateCashDtlResponse> MassGenerateCashDtlAsync(MassGenerateCashDtlRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/OnChangeBankFeeID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/OnChangeBankFeeIDResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/OnChangeBankFeeIDEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		OnChangeBankFeeIDResponse OnChangeBankFeeID(OnChangeBankFeeIDRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/OnChangeBankFeeID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/OnChangeBankFeeIDResponse")]
		System.Threading.Tasks.Task<OnChangeBankFeeIDResponse> OnChangeBankFeeIDAsync(OnChangeBankFeeIDRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/OnChangeTranDocTypeID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/OnChangeTranDocTypeIDResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/OnChangeTranDocTypeIDEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		OnChangeTranDocTypeIDResponse OnChangeTranDocTypeID(OnChangeTranDocTypeIDRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/OnChangeTranDocTypeID", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/OnChangeTranDocTypeIDResponse")]
		System.Threading.Tasks.Task<OnChangeTranDocTypeIDResponse> OnChangeTranDocTypeIDAsync(OnChangeTranDocTypeIDRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/RecalcBankTax", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/RecalcBankTaxResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/RecalcBankTaxEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		RecalcBankTaxResponse RecalcBankTax(RecalcBankTaxRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/RecalcBankTax", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/RecalcBankTaxResponse")]
		System.Threading.Tasks.Task<RecalcBankTaxResponse> RecalcBankTaxAsync(RecalcBankTaxRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/RecalcCDTax", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/RecalcCDTaxResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/RecalcCDTaxEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		RecalcCDTaxResponse RecalcCDTax(RecalcCDTaxRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/RecalcCDTax", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/RecalcCDTaxResponse")]
		System.Threading.Tasks.Task<RecalcCDTaxResponse> RecalcCDTaxAsync(RecalcCDTaxRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/RecalcTax", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/RecalcTaxResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/RecalcTaxEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		RecalcTaxResponse RecalcTax(RecalcTaxRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/RecalcTax", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/RecalcTaxResponse")]
		System.Threading.Tasks.Task<RecalcTaxResponse> RecalcTaxAsync(RecalcTaxRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ReverseCashReceipt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ReverseCashReceiptResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ReverseCashReceiptEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		[return: System.ServiceModel.MessageParameterAttribute(Name="postErrorLog")]
		string ReverseCashReceipt(int headNum, System.Nullable<System.DateTime> reverseDate);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ReverseCashReceipt", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ReverseCashReceiptResponse")]
		[return: System.ServiceModel.MessageParameterAttribute(Name="postErrorLog")]
		System.Threading.Tasks.Task<string> ReverseCashReceiptAsync(int headNum, System.Nullable<System.DateTime> reverseDate);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/SelectInvoices", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/SelectInvoicesResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/SelectInvoicesEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ARInvSelTableset SelectInvoices(string pcGroupID, System.Nullable<System.DateTime> pdtDueDate, System.Nullable<System.DateTime> pdtTranDate, bool plApplyDiscount, string pcCustomerList, string pcPaymentMethod);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/SelectInvoices", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/SelectInvoicesResponse")]
		System.Threading.Tasks.Task<ARInvSelTableset> SelectInvoicesAsync(string pcGroupID, System.Nullable<System.DateTime> pdtDueDate, System.Nullable<System.DateTime> pdtTranDate, bool plApplyDiscount, string pcCustomerList, string pcPaymentMethod);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/SetReadyToCalc", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/SetReadyToCalcResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/SetReadyToCalcEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		SetReadyToCalcResponse SetReadyToCalc(SetReadyToCalcRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/SetReadyToCalc", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/SetReadyToCalcResponse")]
		System.Threading.Tasks.Task<SetReadyToCalcResponse> SetReadyToCalcAsync(SetReadyToCalcRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/TakeDiscount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/TakeDiscountResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/TakeDiscountEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		TakeDiscountResponse TakeDiscount(TakeDiscountRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/TakeDiscount", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/TakeDiscountResponse")]
		System.Threading.Tasks.Task<TakeDiscountResponse> TakeDiscountAsync(TakeDiscountRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/UpdateAutoGen", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/UpdateAutoGenResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/UpdateAutoGenEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		UpdateAutoGenResponse UpdateAutoGen(UpdateAutoGenRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/UpdateAutoGen", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/UpdateAutoGenResponse")]
		System.Threading.Tasks.Task<UpdateAutoGenResponse> UpdateAutoGenAsync(UpdateAutoGenRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/UpdateMaster", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/UpdateMasterResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/UpdateMasterEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		UpdateMasterResponse UpdateMaster(UpdateMasterRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/UpdateMaster", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/UpdateMasterResponse")]
		System.Threading.Tasks.Task<UpdateMasterResponse> UpdateMasterAsync(UpdateMasterRequest request);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetCodeDescList", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetCodeDescListResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/GetCodeDescListEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		string GetCodeDescList(string tableName, string fieldName);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/GetCodeDescList", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/GetCodeDescListResponse")]
		System.Threading.Tasks.Task<string> GetCodeDescListAsync(string tableName, string fieldName);

		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ValidatePrintEditList", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ValidatePrintEditListResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashRec/CashRecSvcContract/ValidatePrintEditListEpicorFaultDetailFault" , Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
		ValidatePrintEditListResponse ValidatePrintEditList(ValidatePrintEditListRequest request);
		[System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashRec/CashRecSvcContract/ValidatePrintEditList", ReplyAction="Erp:BO:CashRec/CashRecSvcContract/ValidatePrintEditListResponse")]
		System.Threading.Tasks.Task<ValidatePrintEditListResponse> ValidatePrintEditListAsync(ValidatePrintEditListRequest request);
	}
}

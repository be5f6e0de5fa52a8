namespace Jalnotec.WIS.Epicor.Epicor10ShipToService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ShipToSvcContractClient : System.ServiceModel.ClientBase<ShipToSvcContract>, ShipToSvcContract {
        
        public ShipToSvcContractClient() {
        }
        
        public ShipToSvcContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ShipToSvcContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ShipToSvcContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ShipToSvcContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToResponse Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract.GetNewShipTo(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToRequest request) {
            return base.Channel.GetNewShipTo(request);
        }
        
        public void GetNewShipTo(ref Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset ds, int custNum) {
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToRequest inValue = new Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToRequest();
            inValue.ds = ds;
            inValue.custNum = custNum;
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToResponse retVal = ((Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract)(this)).GetNewShipTo(inValue);
            ds = retVal.ds;
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToResponse> GetNewShipToAsync(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToRequest request) {
            return base.Channel.GetNewShipToAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToAttchResponse Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract.GetNewShipToAttch(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToAttchRequest request) {
            return base.Channel.GetNewShipToAttch(request);
        }
        
        public void GetNewShipToAttch(ref Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset ds, int custNum, string shipToNum) {
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToAttchRequest inValue = new Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToAttchRequest();
            inValue.ds = ds;
            inValue.custNum = custNum;
            inValue.shipToNum = shipToNum;
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToAttchResponse retVal = ((Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract)(this)).GetNewShipToAttch(inValue);
            ds = retVal.ds;
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToAttchResponse> GetNewShipToAttchAsync(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToAttchRequest request) {
            return base.Channel.GetNewShipToAttchAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToLabExpRateResponse Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract.GetNewShipToLabExpRate(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToLabExpRateRequest request) {
            return base.Channel.GetNewShipToLabExpRate(request);
        }
        
        public void GetNewShipToLabExpRate(ref Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset ds, int custNum, string shipToNum) {
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToLabExpRateRequest inValue = new Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToLabExpRateRequest();
            inValue.ds = ds;
            inValue.custNum = custNum;
            inValue.shipToNum = shipToNum;
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToLabExpRateResponse retVal = ((Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract)(this)).GetNewShipToLabExpRate(inValue);
            ds = retVal.ds;
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToLabExpRateResponse> GetNewShipToLabExpRateAsync(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetNewShipToLabExpRateRequest request) {
            return base.Channel.GetNewShipToLabExpRateAsync(request);
        }
        
        public void DeleteByID(int custNum, string shipToNum) {
            base.Channel.DeleteByID(custNum, shipToNum);
        }
        
        public System.Threading.Tasks.Task DeleteByIDAsync(int custNum, string shipToNum) {
            return base.Channel.DeleteByIDAsync(custNum, shipToNum);
        }
        
        public Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset GetByID(int custNum, string shipToNum) {
            return base.Channel.GetByID(custNum, shipToNum);
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset> GetByIDAsync(int custNum, string shipToNum) {
            return base.Channel.GetByIDAsync(custNum, shipToNum);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalnotec.WIS.Epicor.Epicor10ShipToService.GetListResponse Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract.GetList(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetListRequest request) {
            return base.Channel.GetList(request);
        }
        
        public Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToListTableset GetList(string whereClause, int pageSize, int absolutePage, out bool morePages) {
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetListRequest inValue = new Jalnotec.WIS.Epicor.Epicor10ShipToService.GetListRequest();
            inValue.whereClause = whereClause;
            inValue.pageSize = pageSize;
            inValue.absolutePage = absolutePage;
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetListResponse retVal = ((Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract)(this)).GetList(inValue);
            morePages = retVal.morePages;
            return retVal.GetListResult;
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.GetListResponse> GetListAsync(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetListRequest request) {
            return base.Channel.GetListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalnotec.WIS.Epicor.Epicor10ShipToService.GetRowsResponse Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract.GetRows(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetRowsRequest request) {
            return base.Channel.GetRows(request);
        }
        
        public Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset GetRows(string whereClauseShipTo, string whereClauseShipToAttch, string whereClauseShipToLabExpRate, int pageSize, int absolutePage, out bool morePages) {
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetRowsRequest inValue = new Jalnotec.WIS.Epicor.Epicor10ShipToService.GetRowsRequest();
            inValue.whereClauseShipTo = whereClauseShipTo;
            inValue.whereClauseShipToAttch = whereClauseShipToAttch;
            inValue.whereClauseShipToLabExpRate = whereClauseShipToLabExpRate;
            inValue.pageSize = pageSize;
            inValue.absolutePage = absolutePage;
            Jalnotec.WIS.Epicor.Epicor10ShipToService.GetRowsResponse retVal = ((Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract)(this)).GetRows(inValue);
            morePages = retVal.morePages;
            return retVal.GetRowsResult;
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.GetRowsResponse> GetRowsAsync(Jalnotec.WIS.Epicor.Epicor10ShipToService.GetRowsRequest request) {
            return base.Channel.GetRowsAsync(request);
        }
        
        public Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset GetBySysRowID(System.Guid id) {
            return base.Channel.GetBySysRowID(id);
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset> GetBySysRowIDAsync(System.Guid id) {
            return base.Channel.GetBySysRowIDAsync(id);
        }
        
        public Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset GetBySysRowIDs(System.Guid[] ids) {
            return base.Channel.GetBySysRowIDs(ids);
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset> GetBySysRowIDsAsync(System.Guid[] ids) {
            return base.Channel.GetBySysRowIDsAsync(ids);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateResponse Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract.Update(Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateRequest request) {
            return base.Channel.Update(request);
        }
        
        public void Update(ref Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToTableset ds) {
            Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateRequest inValue = new Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateRequest();
            inValue.ds = ds;
            Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateResponse retVal = ((Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract)(this)).Update(inValue);
            ds = retVal.ds;
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateResponse> UpdateAsync(Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateRequest request) {
            return base.Channel.UpdateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateExtResponse Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract.UpdateExt(Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateExtRequest request) {
            return base.Channel.UpdateExt(request);
        }
        
        public Jalnotec.WIS.Epicor.Epicor10ShipToService.BOUpdErrorTableset UpdateExt(ref Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdExtShipToTableset ds, bool continueProcessingOnError, bool rollbackParentOnChildError, out bool errorsOccurred) {
            Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateExtRequest inValue = new Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateExtRequest();
            inValue.ds = ds;
            inValue.continueProcessingOnError = continueProcessingOnError;
            inValue.rollbackParentOnChildError = rollbackParentOnChildError;
            Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateExtResponse retVal = ((Jalnotec.WIS.Epicor.Epicor10ShipToService.ShipToSvcContract)(this)).UpdateExt(inValue);
            ds = retVal.ds;
            errorsOccurred = retVal.errorsOccurred;
            return retVal.UpdateExtResult;
        }
        
        public System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateExtResponse> UpdateExtAsync(Jalnotec.WIS.Epicor.Epicor10ShipToService.UpdateExtRequest request) {
            return base.Channel.UpdateExtAsync(request);
        }
    }
}

using System.Diagnostics;
using System.Web.Services;

namespace Jalnotec.WIS.Epicor.Epicor9ConfiguratorService {

/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="ConfiguratorServiceSoap", Namespace="http://epicor.com/webservices/")]
public class ConfiguratorService : Microsoft.Web.Services3.WebServicesClientProtocol {
    private System.Threading.SendOrPostCallback BuildSampleSmartStringOperationCompleted;
    
    private System.Threading.SendOrPostCallback ChangingEntConfOperationCompleted;
    
    private System.Threading.SendOrPostCallback CheckIsConfiguredOperationCompleted;
    
    private System.Threading.SendOrPostCallback CopyOrderPricingToQuoteOperationCompleted;
    
    private System.Threading.SendOrPostCallback CopyQuotePricingToOrderOperationCompleted;
    
    private System.Threading.SendOrPostCallback CreateNewInputOperationCompleted;
    
    private System.Threading.SendOrPostCallback CreatePcPageOperationCompleted;
    
    private System.Threading.SendOrPostCallback CreatePcRulesOperationCompleted;
    
    private System.Threading.SendOrPostCallback CreatePcStatusOperationCompleted;
    
    private System.Threading.SendOrPostCallback DeleteByIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback DeleteConfigSequenceOperationCompleted;
    
    private System.Threading.SendOrPostCallback DeleteExpressionOperationCompleted;
    
    private System.Threading.SendOrPostCallback GenerateConfigSequenceOperationCompleted;
    
    private System.Threading.SendOrPostCallback GenerateHTMLOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetAllAlternateTreesOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetAvailInputsOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetBaseStringOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetByIDOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetCodeDescListOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetConditionListOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetConfigurationOptionsOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetDatasetForTreeOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetFieldExprTypeOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetFunctionListOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetGlbInputVarListOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetInputsListOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetInputValuesOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetListOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcAuditOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcDocRulesOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcDynLstOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcDynLstCriteriaOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcInPriceOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcInputsOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcInputsExprOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcPageOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcPageExprOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcPriceHedOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcRulesOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcStatusOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcStatusAttchOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcStrCompOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcStructOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNewPcStructRulesOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNextPageSeqOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetNextTokenOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetRowsOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetRuleFunctionListOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetRuleListOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetRuleSetFieldsOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetRuleTablesOperationCompleted;
    
    private System.Threading.SendOrPostCallback GetSpecRevsOperationCompleted;
    
    private System.Threading.SendOrPostCallback ImportConfiguratorOperationCompleted;
    
    private System.Threading.SendOrPostCallback OnChangeBAQProgramNameOperationCompleted;
    
    private System.Threading.SendOrPostCallback OnChangeColumnNameOperationCompleted;
    
    private System.Threading.SendOrPostCallback OnChangeDocRuleCompanyOperationCompleted;
    
    private System.Threading.SendOrPostCallback OnChangeGlbInputVarNameOperationCompleted;
    
    private System.Threading.SendOrPostCallback OnChangeInputValueOperationCompleted;
    
    private System.Threading.SendOrPostCallback OnChangeMinMaxDecimalValueOperationCompleted;
    
    private System.Threading.SendOrPostCallback OnChangePriceAllValuesOperationCompleted;
    
    private System.Threading.SendOrPostCallback OnChangePriceInValueOperationCompleted;
    
    private System.Threading.SendOrPostCallback OnChangeSingleLevelConfOperationCompleted;
    
    private System.Threading.SendOrPostCallback PromptForPasswordOperationCompleted;
    
    private System.Threading.SendOrPostCallback RefreshStructDefsOperationCompleted;
    
    private System.Threading.SendOrPostCallback ReplaceTokenOperationCompleted;
    
    private System.Threading.SendOrPostCallback RulesMoveDownOperationCompleted;
    
    private System.Threading.SendOrPostCallback RulesMoveUpOperationCompleted;
    
    private System.Threading.SendOrPostCallback SalesKitConfigurationOperationCompleted;
    
    private System.Threading.SendOrPostCallback SmartStringMoveDownOperationCompleted;
    
    private System.Threading.SendOrPostCallback SmartStringMoveUpOperationCompleted;
    
    private System.Threading.SendOrPostCallback SyncRevisionOperationCompleted;
    
    private System.Threading.SendOrPostCallback TestRuleSyntaxOperationCompleted;
    
    private System.Threading.SendOrPostCallback TestSyntaxOperationCompleted;
    
    private System.Threading.SendOrPostCallback UpdateOperationCompleted;
    
    private System.Threading.SendOrPostCallback UpdateExpressionOperationCompleted;
    
    private System.Threading.SendOrPostCallback ValidateCalcNameOperationCompleted;
    
    private System.Threading.SendOrPostCallback ValidateFormatStringOperationCompleted;
    
    private bool useDefaultCredentialsSetExplicitly;
    
    /// <remarks/>
    public ConfiguratorService() {
        this.Url = global::Jalnotec.WIS.Epicor.Properties.Settings.Default.@Jalnotec_WindowsIntegrationPlugins_Epicor_Epicor9ConfiguratorService_ConfiguratorService;
        if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
            this.UseDefaultCredentials = true;
            this.useDefaultCredentialsSetExplicitly = false;
        }
        else {
            this.useDefaultCredentialsSetExplicitly = true;
        }
    }
    
    /// <remarks/>
    public new string Url {
        get {
            return base.Url;
        }
        set {
            if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                        && (this.useDefaultCredentialsSetExplicitly == false)) 
                        && (this.IsLocalFileSystemWebService(value) == false))) {
                base.UseDefaultCredentials = false;
            }
            base.Url = value;
        }
    }
    
    /// <remarks/>
    public new bool UseDefaultCredentials {
        get {
            return base.UseDefaultCredentials;
        }
        set {
            base.UseDefaultCredentials = value;
            this.useDefaultCredentialsSetExplicitly = true;
        }
    }
    
    /// <remarks/>
    public event BuildSampleSmartStringCompletedEventHandler BuildSampleSmartStringCompleted;
    
    /// <remarks/>
    public event ChangingEntConfCompletedEventHandler ChangingEntConfCompleted;
    
    /// <remarks/>
    public event CheckIsConfiguredCompletedEventHandler CheckIsConfiguredCompleted;
    
    /// <remarks/>
    public event CopyOrderPricingToQuoteCompletedEventHandler CopyOrderPricingToQuoteCompleted;
    
    /// <remarks/>
    public event CopyQuotePricingToOrderCompletedEventHandler CopyQuotePricingToOrderCompleted;
    
    /// <remarks/>
    public event CreateNewInputCompletedEventHandler CreateNewInputCompleted;
    
    /// <remarks/>
    public event CreatePcPageCompletedEventHandler CreatePcPageCompleted;
    
    /// <remarks/>
    public event CreatePcRulesCompletedEventHandler CreatePcRulesCompleted;
    
    /// <remarks/>
    public event CreatePcStatusCompletedEventHandler CreatePcStatusCompleted;
    
    /// <remarks/>
    public event DeleteByIDCompletedEventHandler DeleteByIDCompleted;
    
    /// <remarks/>
    public event DeleteConfigSequenceCompletedEventHandler DeleteConfigSequenceCompleted;
    
    /// <remarks/>
    public event DeleteExpressionCompletedEventHandler DeleteExpressionCompleted;
    
    /// <remarks/>
    public event GenerateConfigSequenceCompletedEventHandler GenerateConfigSequenceCompleted;
    
    /// <remarks/>
    public event GenerateHTMLCompletedEventHandler GenerateHTMLCompleted;
    
    /// <remarks/>
    public event GetAllAlternateTreesCompletedEventHandler GetAllAlternateTreesCompleted;
    
    /// <remarks/>
    public event GetAvailInputsCompletedEventHandler GetAvailInputsCompleted;
    
    /// <remarks/>
    public event GetBaseStringCompletedEventHandler GetBaseStringCompleted;
    
    /// <remarks/>
    public event GetByIDCompletedEventHandler GetByIDCompleted;
    
    /// <remarks/>
    public event GetCodeDescListCompletedEventHandler GetCodeDescListCompleted;
    
    /// <remarks/>
    public event GetConditionListCompletedEventHandler GetConditionListCompleted;
    
    /// <remarks/>
    public event GetConfigurationOptionsCompletedEventHandler GetConfigurationOptionsCompleted;
    
    /// <remarks/>
    public event GetDatasetForTreeCompletedEventHandler GetDatasetForTreeCompleted;
    
    /// <remarks/>
    public event GetFieldExprTypeCompletedEventHandler GetFieldExprTypeCompleted;
    
    /// <remarks/>
    public event GetFunctionListCompletedEventHandler GetFunctionListCompleted;
    
    /// <remarks/>
    public event GetGlbInputVarListCompletedEventHandler GetGlbInputVarListCompleted;
    
    /// <remarks/>
    public event GetInputsListCompletedEventHandler GetInputsListCompleted;
    
    /// <remarks/>
    public event GetInputValuesCompletedEventHandler GetInputValuesCompleted;
    
    /// <remarks/>
    public event GetListCompletedEventHandler GetListCompleted;
    
    /// <remarks/>
    public event GetNewPcAuditCompletedEventHandler GetNewPcAuditCompleted;
    
    /// <remarks/>
    public event GetNewPcDocRulesCompletedEventHandler GetNewPcDocRulesCompleted;
    
    /// <remarks/>
    public event GetNewPcDynLstCompletedEventHandler GetNewPcDynLstCompleted;
    
    /// <remarks/>
    public event GetNewPcDynLstCriteriaCompletedEventHandler GetNewPcDynLstCriteriaCompleted;
    
    /// <remarks/>
    public event GetNewPcInPriceCompletedEventHandler GetNewPcInPriceCompleted;
    
    /// <remarks/>
    public event GetNewPcInputsCompletedEventHandler GetNewPcInputsCompleted;
    
    /// <remarks/>
    public event GetNewPcInputsExprCompletedEventHandler GetNewPcInputsExprCompleted;
    
    /// <remarks/>
    public event GetNewPcPageCompletedEventHandler GetNewPcPageCompleted;
    
    /// <remarks/>
    public event GetNewPcPageExprCompletedEventHandler GetNewPcPageExprCompleted;
    
    /// <remarks/>
    public event GetNewPcPriceHedCompletedEventHandler GetNewPcPriceHedCompleted;
    
    /// <remarks/>
    public event GetNewPcRulesCompletedEventHandler GetNewPcRulesCompleted;
    
    /// <remarks/>
    public event GetNewPcStatusCompletedEventHandler GetNewPcStatusCompleted;
    
    /// <remarks/>
    public event GetNewPcStatusAttchCompletedEventHandler GetNewPcStatusAttchCompleted;
    
    /// <remarks/>
    public event GetNewPcStrCompCompletedEventHandler GetNewPcStrCompCompleted;
    
    /// <remarks/>
    public event GetNewPcStructCompletedEventHandler GetNewPcStructCompleted;
    
    /// <remarks/>
    public event GetNewPcStructRulesCompletedEventHandler GetNewPcStructRulesCompleted;
    
    /// <remarks/>
    public event GetNextPageSeqCompletedEventHandler GetNextPageSeqCompleted;
    
    /// <remarks/>
    public event GetNextTokenCompletedEventHandler GetNextTokenCompleted;
    
    /// <remarks/>
    public event GetRowsCompletedEventHandler GetRowsCompleted;
    
    /// <remarks/>
    public event GetRuleFunctionListCompletedEventHandler GetRuleFunctionListCompleted;
    
    /// <remarks/>
    public event GetRuleListCompletedEventHandler GetRuleListCompleted;
    
    /// <remarks/>
    public event GetRuleSetFieldsCompletedEventHandler GetRuleSetFieldsCompleted;
    
    /// <remarks/>
    public event GetRuleTablesCompletedEventHandler GetRuleTablesCompleted;
    
    /// <remarks/>
    public event GetSpecRevsCompletedEventHandler GetSpecRevsCompleted;
    
    /// <remarks/>
    public event ImportConfiguratorCompletedEventHandler ImportConfiguratorCompleted;
    
    /// <remarks/>
    public event OnChangeBAQProgramNameCompletedEventHandler OnChangeBAQProgramNameCompleted;
    
    /// <remarks/>
    public event OnChangeColumnNameCompletedEventHandler OnChangeColumnNameCompleted;
    
    /// <remarks/>
    public event OnChangeDocRuleCompanyCompletedEventHandler OnChangeDocRuleCompanyCompleted;
    
    /// <remarks/>
    public event OnChangeGlbInputVarNameCompletedEventHandler OnChangeGlbInputVarNameCompleted;
    
    /// <remarks/>
    public event OnChangeInputValueCompletedEventHandler OnChangeInputValueCompleted;
    
    /// <remarks/>
    public event OnChangeMinMaxDecimalValueCompletedEventHandler OnChangeMinMaxDecimalValueCompleted;
    
    /// <remarks/>
    public event OnChangePriceAllValuesCompletedEventHandler OnChangePriceAllValuesCompleted;
    
    /// <remarks/>
    public event OnChangePriceInValueCompletedEventHandler OnChangePriceInValueCompleted;
    
    /// <remarks/>
    public event OnChangeSingleLevelConfCompletedEventHandler OnChangeSingleLevelConfCompleted;
    
    /// <remarks/>
    public event PromptForPasswordCompletedEventHandler PromptForPasswordCompleted;
    
    /// <remarks/>
    public event RefreshStructDefsCompletedEventHandler RefreshStructDefsCompleted;
    
    /// <remarks/>
    public event ReplaceTokenCompletedEventHandler ReplaceTokenCompleted;
    
    /// <remarks/>
    public event RulesMoveDownCompletedEventHandler RulesMoveDownCompleted;
    
    /// <remarks/>
    public event RulesMoveUpCompletedEventHandler RulesMoveUpCompleted;
    
    /// <remarks/>
    public event SalesKitConfigurationCompletedEventHandler SalesKitConfigurationCompleted;
    
    /// <remarks/>
    public event SmartStringMoveDownCompletedEventHandler SmartStringMoveDownCompleted;
    
    /// <remarks/>
    public event SmartStringMoveUpCompletedEventHandler SmartStringMoveUpCompleted;
    
    /// <remarks/>
    public event SyncRevisionCompletedEventHandler SyncRevisionCompleted;
    
    /// <remarks/>
    public event TestRuleSyntaxCompletedEventHandler TestRuleSyntaxCompleted;
    
    /// <remarks/>
    public event TestSyntaxCompletedEventHandler TestSyntaxCompleted;
    
    /// <remarks/>
    public event UpdateCompletedEventHandler UpdateCompleted;
    
    /// <remarks/>
    public event UpdateExpressionCompletedEventHandler UpdateExpressionCompleted;
    
    /// <remarks/>
    public event ValidateCalcNameCompletedEventHandler ValidateCalcNameCompleted;
    
    /// <remarks/>
    public event ValidateFormatStringCompletedEventHandler ValidateFormatStringCompleted;
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/BuildSampleSmartString", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType BuildSampleSmartString(string CompanyID, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("BuildSampleSmartString", new object[] {
                    CompanyID,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void BuildSampleSmartStringAsync(string CompanyID, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.BuildSampleSmartStringAsync(CompanyID, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void BuildSampleSmartStringAsync(string CompanyID, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.BuildSampleSmartStringOperationCompleted == null)) {
            this.BuildSampleSmartStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBuildSampleSmartStringOperationCompleted);
        }
        this.InvokeAsync("BuildSampleSmartString", new object[] {
                    CompanyID,
                    ds,
                    callContextIn}, this.BuildSampleSmartStringOperationCompleted, userState);
    }
    
    private void OnBuildSampleSmartStringOperationCompleted(object arg) {
        if ((this.BuildSampleSmartStringCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.BuildSampleSmartStringCompleted(this, new BuildSampleSmartStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangingEntConf", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool ChangingEntConf(string CompanyID, string ipPartNum, string ipRevisionNum, CallContextDataSetType callContextIn, out bool settingsExist, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("ChangingEntConf", new object[] {
                    CompanyID,
                    ipPartNum,
                    ipRevisionNum,
                    callContextIn});
        settingsExist = ((bool)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void ChangingEntConfAsync(string CompanyID, string ipPartNum, string ipRevisionNum, CallContextDataSetType callContextIn) {
        this.ChangingEntConfAsync(CompanyID, ipPartNum, ipRevisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void ChangingEntConfAsync(string CompanyID, string ipPartNum, string ipRevisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.ChangingEntConfOperationCompleted == null)) {
            this.ChangingEntConfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangingEntConfOperationCompleted);
        }
        this.InvokeAsync("ChangingEntConf", new object[] {
                    CompanyID,
                    ipPartNum,
                    ipRevisionNum,
                    callContextIn}, this.ChangingEntConfOperationCompleted, userState);
    }
    
    private void OnChangingEntConfOperationCompleted(object arg) {
        if ((this.ChangingEntConfCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ChangingEntConfCompleted(this, new ChangingEntConfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CheckIsConfigured", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool CheckIsConfigured(string CompanyID, string ipPartNum, CallContextDataSetType callContextIn, out bool isConfigured, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("CheckIsConfigured", new object[] {
                    CompanyID,
                    ipPartNum,
                    callContextIn});
        isConfigured = ((bool)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void CheckIsConfiguredAsync(string CompanyID, string ipPartNum, CallContextDataSetType callContextIn) {
        this.CheckIsConfiguredAsync(CompanyID, ipPartNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void CheckIsConfiguredAsync(string CompanyID, string ipPartNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.CheckIsConfiguredOperationCompleted == null)) {
            this.CheckIsConfiguredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckIsConfiguredOperationCompleted);
        }
        this.InvokeAsync("CheckIsConfigured", new object[] {
                    CompanyID,
                    ipPartNum,
                    callContextIn}, this.CheckIsConfiguredOperationCompleted, userState);
    }
    
    private void OnCheckIsConfiguredOperationCompleted(object arg) {
        if ((this.CheckIsConfiguredCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CheckIsConfiguredCompleted(this, new CheckIsConfiguredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CopyOrderPricingToQuote", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType CopyOrderPricingToQuote(string CompanyID, string configPartNum, string configRevisionNum, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("CopyOrderPricingToQuote", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void CopyOrderPricingToQuoteAsync(string CompanyID, string configPartNum, string configRevisionNum, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.CopyOrderPricingToQuoteAsync(CompanyID, configPartNum, configRevisionNum, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void CopyOrderPricingToQuoteAsync(string CompanyID, string configPartNum, string configRevisionNum, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.CopyOrderPricingToQuoteOperationCompleted == null)) {
            this.CopyOrderPricingToQuoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyOrderPricingToQuoteOperationCompleted);
        }
        this.InvokeAsync("CopyOrderPricingToQuote", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    ds,
                    callContextIn}, this.CopyOrderPricingToQuoteOperationCompleted, userState);
    }
    
    private void OnCopyOrderPricingToQuoteOperationCompleted(object arg) {
        if ((this.CopyOrderPricingToQuoteCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CopyOrderPricingToQuoteCompleted(this, new CopyOrderPricingToQuoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CopyQuotePricingToOrder", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType CopyQuotePricingToOrder(string CompanyID, string configPartNum, string configRevisionNum, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("CopyQuotePricingToOrder", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void CopyQuotePricingToOrderAsync(string CompanyID, string configPartNum, string configRevisionNum, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.CopyQuotePricingToOrderAsync(CompanyID, configPartNum, configRevisionNum, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void CopyQuotePricingToOrderAsync(string CompanyID, string configPartNum, string configRevisionNum, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.CopyQuotePricingToOrderOperationCompleted == null)) {
            this.CopyQuotePricingToOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyQuotePricingToOrderOperationCompleted);
        }
        this.InvokeAsync("CopyQuotePricingToOrder", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    ds,
                    callContextIn}, this.CopyQuotePricingToOrderOperationCompleted, userState);
    }
    
    private void OnCopyQuotePricingToOrderOperationCompleted(object arg) {
        if ((this.CopyQuotePricingToOrderCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CopyQuotePricingToOrderCompleted(this, new CopyQuotePricingToOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CreateNewInput", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType CreateNewInput(string CompanyID, string partNumber, string revisionNumber, int pageNumber, string controlType, string dataType, int xPos, int yPos, int pWidth, int pHeight, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("CreateNewInput", new object[] {
                    CompanyID,
                    partNumber,
                    revisionNumber,
                    pageNumber,
                    controlType,
                    dataType,
                    xPos,
                    yPos,
                    pWidth,
                    pHeight,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void CreateNewInputAsync(string CompanyID, string partNumber, string revisionNumber, int pageNumber, string controlType, string dataType, int xPos, int yPos, int pWidth, 
            int pHeight, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.CreateNewInputAsync(CompanyID, partNumber, revisionNumber, pageNumber, controlType, dataType, xPos, yPos, pWidth, 
                pHeight, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void CreateNewInputAsync(string CompanyID, string partNumber, string revisionNumber, int pageNumber, string controlType, string dataType, int xPos, int yPos, int pWidth, 
            int pHeight, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.CreateNewInputOperationCompleted == null)) {
            this.CreateNewInputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateNewInputOperationCompleted);
        }
        this.InvokeAsync("CreateNewInput", new object[] {
                    CompanyID,
                    partNumber,
                    revisionNumber,
                    pageNumber,
                    controlType,
                    dataType,
                    xPos,
                    yPos,
                    pWidth,
                    pHeight,
                    ds,
                    callContextIn}, this.CreateNewInputOperationCompleted, userState);
    }
    
    private void OnCreateNewInputOperationCompleted(object arg) {
        if ((this.CreateNewInputCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreateNewInputCompleted(this, new CreateNewInputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CreatePcPage", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType CreatePcPage(string CompanyID, string partNum, string revisionNum, int newPageNumber, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("CreatePcPage", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    newPageNumber,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void CreatePcPageAsync(string CompanyID, string partNum, string revisionNum, int newPageNumber, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.CreatePcPageAsync(CompanyID, partNum, revisionNum, newPageNumber, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void CreatePcPageAsync(string CompanyID, string partNum, string revisionNum, int newPageNumber, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.CreatePcPageOperationCompleted == null)) {
            this.CreatePcPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePcPageOperationCompleted);
        }
        this.InvokeAsync("CreatePcPage", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    newPageNumber,
                    ds,
                    callContextIn}, this.CreatePcPageOperationCompleted, userState);
    }
    
    private void OnCreatePcPageOperationCompleted(object arg) {
        if ((this.CreatePcPageCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreatePcPageCompleted(this, new CreatePcPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CreatePcRules", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType CreatePcRules(string CompanyID, string elementType, string partNum, string revisionNum, string altMethod, string asmPartNum, int oprSeq, int opDtlSeq, int mtlSeq, string ruleType, string ruleExpr, string calcName, string calcDataType, string dbTable, string dbField, string ruleTag, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("CreatePcRules", new object[] {
                    CompanyID,
                    elementType,
                    partNum,
                    revisionNum,
                    altMethod,
                    asmPartNum,
                    oprSeq,
                    opDtlSeq,
                    mtlSeq,
                    ruleType,
                    ruleExpr,
                    calcName,
                    calcDataType,
                    dbTable,
                    dbField,
                    ruleTag,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void CreatePcRulesAsync(string CompanyID, string elementType, string partNum, string revisionNum, string altMethod, string asmPartNum, int oprSeq, int opDtlSeq, int mtlSeq, string ruleType, string ruleExpr, string calcName, string calcDataType, string dbTable, string dbField, string ruleTag, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.CreatePcRulesAsync(CompanyID, elementType, partNum, revisionNum, altMethod, asmPartNum, oprSeq, opDtlSeq, mtlSeq, ruleType, ruleExpr, calcName, calcDataType, dbTable, dbField, ruleTag, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void CreatePcRulesAsync(string CompanyID, string elementType, string partNum, string revisionNum, string altMethod, string asmPartNum, int oprSeq, int opDtlSeq, int mtlSeq, string ruleType, string ruleExpr, string calcName, string calcDataType, string dbTable, string dbField, string ruleTag, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.CreatePcRulesOperationCompleted == null)) {
            this.CreatePcRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePcRulesOperationCompleted);
        }
        this.InvokeAsync("CreatePcRules", new object[] {
                    CompanyID,
                    elementType,
                    partNum,
                    revisionNum,
                    altMethod,
                    asmPartNum,
                    oprSeq,
                    opDtlSeq,
                    mtlSeq,
                    ruleType,
                    ruleExpr,
                    calcName,
                    calcDataType,
                    dbTable,
                    dbField,
                    ruleTag,
                    ds,
                    callContextIn}, this.CreatePcRulesOperationCompleted, userState);
    }
    
    private void OnCreatePcRulesOperationCompleted(object arg) {
        if ((this.CreatePcRulesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreatePcRulesCompleted(this, new CreatePcRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CreatePcStatus", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType CreatePcStatus(string CompanyID, string partNum, string revisionNum, bool isInspPlan, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("CreatePcStatus", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    isInspPlan,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void CreatePcStatusAsync(string CompanyID, string partNum, string revisionNum, bool isInspPlan, CallContextDataSetType callContextIn) {
        this.CreatePcStatusAsync(CompanyID, partNum, revisionNum, isInspPlan, callContextIn, null);
    }
    
    /// <remarks/>
    public void CreatePcStatusAsync(string CompanyID, string partNum, string revisionNum, bool isInspPlan, CallContextDataSetType callContextIn, object userState) {
        if ((this.CreatePcStatusOperationCompleted == null)) {
            this.CreatePcStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePcStatusOperationCompleted);
        }
        this.InvokeAsync("CreatePcStatus", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    isInspPlan,
                    callContextIn}, this.CreatePcStatusOperationCompleted, userState);
    }
    
    private void OnCreatePcStatusOperationCompleted(object arg) {
        if ((this.CreatePcStatusCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreatePcStatusCompleted(this, new CreatePcStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/DeleteByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteByID(string CompanyID, string partNum, string revisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("DeleteByID", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void DeleteByIDAsync(string CompanyID, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
        this.DeleteByIDAsync(CompanyID, partNum, revisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void DeleteByIDAsync(string CompanyID, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.DeleteByIDOperationCompleted == null)) {
            this.DeleteByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteByIDOperationCompleted);
        }
        this.InvokeAsync("DeleteByID", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    callContextIn}, this.DeleteByIDOperationCompleted, userState);
    }
    
    private void OnDeleteByIDOperationCompleted(object arg) {
        if ((this.DeleteByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.DeleteByIDCompleted(this, new DeleteByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/DeleteConfigSequence", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteConfigSequence(string CompanyID, string configPartNum, string configRevisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("DeleteConfigSequence", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void DeleteConfigSequenceAsync(string CompanyID, string configPartNum, string configRevisionNum, CallContextDataSetType callContextIn) {
        this.DeleteConfigSequenceAsync(CompanyID, configPartNum, configRevisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void DeleteConfigSequenceAsync(string CompanyID, string configPartNum, string configRevisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.DeleteConfigSequenceOperationCompleted == null)) {
            this.DeleteConfigSequenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteConfigSequenceOperationCompleted);
        }
        this.InvokeAsync("DeleteConfigSequence", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    callContextIn}, this.DeleteConfigSequenceOperationCompleted, userState);
    }
    
    private void OnDeleteConfigSequenceOperationCompleted(object arg) {
        if ((this.DeleteConfigSequenceCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.DeleteConfigSequenceCompleted(this, new DeleteConfigSequenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/DeleteExpression", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType DeleteExpression(string CompanyID, string ipTableName, string ipPartNum, string ipRevisionNum, string ipInputName, int ipPageSeq, string ipTypeCode, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("DeleteExpression", new object[] {
                    CompanyID,
                    ipTableName,
                    ipPartNum,
                    ipRevisionNum,
                    ipInputName,
                    ipPageSeq,
                    ipTypeCode,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void DeleteExpressionAsync(string CompanyID, string ipTableName, string ipPartNum, string ipRevisionNum, string ipInputName, int ipPageSeq, string ipTypeCode, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.DeleteExpressionAsync(CompanyID, ipTableName, ipPartNum, ipRevisionNum, ipInputName, ipPageSeq, ipTypeCode, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void DeleteExpressionAsync(string CompanyID, string ipTableName, string ipPartNum, string ipRevisionNum, string ipInputName, int ipPageSeq, string ipTypeCode, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.DeleteExpressionOperationCompleted == null)) {
            this.DeleteExpressionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteExpressionOperationCompleted);
        }
        this.InvokeAsync("DeleteExpression", new object[] {
                    CompanyID,
                    ipTableName,
                    ipPartNum,
                    ipRevisionNum,
                    ipInputName,
                    ipPageSeq,
                    ipTypeCode,
                    ds,
                    callContextIn}, this.DeleteExpressionOperationCompleted, userState);
    }
    
    private void OnDeleteExpressionOperationCompleted(object arg) {
        if ((this.DeleteExpressionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.DeleteExpressionCompleted(this, new DeleteExpressionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GenerateConfigSequence", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GenerateConfigSequence(string CompanyID, string configPartNum, string configRevisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GenerateConfigSequence", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GenerateConfigSequenceAsync(string CompanyID, string configPartNum, string configRevisionNum, CallContextDataSetType callContextIn) {
        this.GenerateConfigSequenceAsync(CompanyID, configPartNum, configRevisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GenerateConfigSequenceAsync(string CompanyID, string configPartNum, string configRevisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GenerateConfigSequenceOperationCompleted == null)) {
            this.GenerateConfigSequenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateConfigSequenceOperationCompleted);
        }
        this.InvokeAsync("GenerateConfigSequence", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    callContextIn}, this.GenerateConfigSequenceOperationCompleted, userState);
    }
    
    private void OnGenerateConfigSequenceOperationCompleted(object arg) {
        if ((this.GenerateConfigSequenceCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GenerateConfigSequenceCompleted(this, new GenerateConfigSequenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GenerateHTML", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GenerateHTML(string CompanyID, string partNum, string revisionNum, string productCode, int pageSeq, bool allPages, CallContextDataSetType callContextIn, out string outputPath, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GenerateHTML", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    productCode,
                    pageSeq,
                    allPages,
                    callContextIn});
        outputPath = ((string)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GenerateHTMLAsync(string CompanyID, string partNum, string revisionNum, string productCode, int pageSeq, bool allPages, CallContextDataSetType callContextIn) {
        this.GenerateHTMLAsync(CompanyID, partNum, revisionNum, productCode, pageSeq, allPages, callContextIn, null);
    }
    
    /// <remarks/>
    public void GenerateHTMLAsync(string CompanyID, string partNum, string revisionNum, string productCode, int pageSeq, bool allPages, CallContextDataSetType callContextIn, object userState) {
        if ((this.GenerateHTMLOperationCompleted == null)) {
            this.GenerateHTMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateHTMLOperationCompleted);
        }
        this.InvokeAsync("GenerateHTML", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    productCode,
                    pageSeq,
                    allPages,
                    callContextIn}, this.GenerateHTMLOperationCompleted, userState);
    }
    
    private void OnGenerateHTMLOperationCompleted(object arg) {
        if ((this.GenerateHTMLCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GenerateHTMLCompleted(this, new GenerateHTMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetAllAlternateTrees", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public PCRulesBOMDataSetType GetAllAlternateTrees(string CompanyID, string ipPartNum, string ipRevisionNum, bool ipUseDefaultMethod, string ipCurrentRuleTag, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetAllAlternateTrees", new object[] {
                    CompanyID,
                    ipPartNum,
                    ipRevisionNum,
                    ipUseDefaultMethod,
                    ipCurrentRuleTag,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((PCRulesBOMDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetAllAlternateTreesAsync(string CompanyID, string ipPartNum, string ipRevisionNum, bool ipUseDefaultMethod, string ipCurrentRuleTag, CallContextDataSetType callContextIn) {
        this.GetAllAlternateTreesAsync(CompanyID, ipPartNum, ipRevisionNum, ipUseDefaultMethod, ipCurrentRuleTag, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetAllAlternateTreesAsync(string CompanyID, string ipPartNum, string ipRevisionNum, bool ipUseDefaultMethod, string ipCurrentRuleTag, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetAllAlternateTreesOperationCompleted == null)) {
            this.GetAllAlternateTreesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllAlternateTreesOperationCompleted);
        }
        this.InvokeAsync("GetAllAlternateTrees", new object[] {
                    CompanyID,
                    ipPartNum,
                    ipRevisionNum,
                    ipUseDefaultMethod,
                    ipCurrentRuleTag,
                    callContextIn}, this.GetAllAlternateTreesOperationCompleted, userState);
    }
    
    private void OnGetAllAlternateTreesOperationCompleted(object arg) {
        if ((this.GetAllAlternateTreesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetAllAlternateTreesCompleted(this, new GetAllAlternateTreesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetAvailInputs", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GetAvailInputs(string CompanyID, string partNum, string revisionNum, CallContextDataSetType callContextIn, out string availInputs, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetAvailInputs", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    callContextIn});
        availInputs = ((string)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GetAvailInputsAsync(string CompanyID, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
        this.GetAvailInputsAsync(CompanyID, partNum, revisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetAvailInputsAsync(string CompanyID, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetAvailInputsOperationCompleted == null)) {
            this.GetAvailInputsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailInputsOperationCompleted);
        }
        this.InvokeAsync("GetAvailInputs", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    callContextIn}, this.GetAvailInputsOperationCompleted, userState);
    }
    
    private void OnGetAvailInputsOperationCompleted(object arg) {
        if ((this.GetAvailInputsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetAvailInputsCompleted(this, new GetAvailInputsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetBaseString", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GetBaseString(string CompanyID, string expressionType, CallContextDataSetType callContextIn, out string baseString, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetBaseString", new object[] {
                    CompanyID,
                    expressionType,
                    callContextIn});
        baseString = ((string)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GetBaseStringAsync(string CompanyID, string expressionType, CallContextDataSetType callContextIn) {
        this.GetBaseStringAsync(CompanyID, expressionType, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetBaseStringAsync(string CompanyID, string expressionType, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetBaseStringOperationCompleted == null)) {
            this.GetBaseStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBaseStringOperationCompleted);
        }
        this.InvokeAsync("GetBaseString", new object[] {
                    CompanyID,
                    expressionType,
                    callContextIn}, this.GetBaseStringOperationCompleted, userState);
    }
    
    private void OnGetBaseStringOperationCompleted(object arg) {
        if ((this.GetBaseStringCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetBaseStringCompleted(this, new GetBaseStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetByID(string CompanyID, string partNum, string revisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetByID", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetByIDAsync(string CompanyID, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
        this.GetByIDAsync(CompanyID, partNum, revisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetByIDAsync(string CompanyID, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetByIDOperationCompleted == null)) {
            this.GetByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetByIDOperationCompleted);
        }
        this.InvokeAsync("GetByID", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    callContextIn}, this.GetByIDOperationCompleted, userState);
    }
    
    private void OnGetByIDOperationCompleted(object arg) {
        if ((this.GetByIDCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetByIDCompleted(this, new GetByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetCodeDescList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetCodeDescList(string CompanyID, string tableName, string fieldName, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetCodeDescList", new object[] {
                    CompanyID,
                    tableName,
                    fieldName,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetCodeDescListAsync(string CompanyID, string tableName, string fieldName, CallContextDataSetType callContextIn) {
        this.GetCodeDescListAsync(CompanyID, tableName, fieldName, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetCodeDescListAsync(string CompanyID, string tableName, string fieldName, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetCodeDescListOperationCompleted == null)) {
            this.GetCodeDescListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCodeDescListOperationCompleted);
        }
        this.InvokeAsync("GetCodeDescList", new object[] {
                    CompanyID,
                    tableName,
                    fieldName,
                    callContextIn}, this.GetCodeDescListOperationCompleted, userState);
    }
    
    private void OnGetCodeDescListOperationCompleted(object arg) {
        if ((this.GetCodeDescListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCodeDescListCompleted(this, new GetCodeDescListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetConditionList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetConditionList(string CompanyID, string inBAQColumn, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetConditionList", new object[] {
                    CompanyID,
                    inBAQColumn,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetConditionListAsync(string CompanyID, string inBAQColumn, CallContextDataSetType callContextIn) {
        this.GetConditionListAsync(CompanyID, inBAQColumn, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetConditionListAsync(string CompanyID, string inBAQColumn, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetConditionListOperationCompleted == null)) {
            this.GetConditionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConditionListOperationCompleted);
        }
        this.InvokeAsync("GetConditionList", new object[] {
                    CompanyID,
                    inBAQColumn,
                    callContextIn}, this.GetConditionListOperationCompleted, userState);
    }
    
    private void OnGetConditionListOperationCompleted(object arg) {
        if ((this.GetConditionListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetConditionListCompleted(this, new GetConditionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetConfigurationOptions", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GetConfigurationOptions(string CompanyID, string optionType, CallContextDataSetType callContextIn, out string optionList, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetConfigurationOptions", new object[] {
                    CompanyID,
                    optionType,
                    callContextIn});
        optionList = ((string)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GetConfigurationOptionsAsync(string CompanyID, string optionType, CallContextDataSetType callContextIn) {
        this.GetConfigurationOptionsAsync(CompanyID, optionType, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetConfigurationOptionsAsync(string CompanyID, string optionType, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetConfigurationOptionsOperationCompleted == null)) {
            this.GetConfigurationOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConfigurationOptionsOperationCompleted);
        }
        this.InvokeAsync("GetConfigurationOptions", new object[] {
                    CompanyID,
                    optionType,
                    callContextIn}, this.GetConfigurationOptionsOperationCompleted, userState);
    }
    
    private void OnGetConfigurationOptionsOperationCompleted(object arg) {
        if ((this.GetConfigurationOptionsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetConfigurationOptionsCompleted(this, new GetConfigurationOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetDatasetForTree", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public PCRulesBOMDataSetType GetDatasetForTree(string CompanyID, string ipPartNum, string ipRevisionNum, string ipAltMethod, bool ipUseDefaultMethod, string ipCurrentRuleTag, PCRulesBOMDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetDatasetForTree", new object[] {
                    CompanyID,
                    ipPartNum,
                    ipRevisionNum,
                    ipAltMethod,
                    ipUseDefaultMethod,
                    ipCurrentRuleTag,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((PCRulesBOMDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetDatasetForTreeAsync(string CompanyID, string ipPartNum, string ipRevisionNum, string ipAltMethod, bool ipUseDefaultMethod, string ipCurrentRuleTag, PCRulesBOMDataSetType ds, CallContextDataSetType callContextIn) {
        this.GetDatasetForTreeAsync(CompanyID, ipPartNum, ipRevisionNum, ipAltMethod, ipUseDefaultMethod, ipCurrentRuleTag, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetDatasetForTreeAsync(string CompanyID, string ipPartNum, string ipRevisionNum, string ipAltMethod, bool ipUseDefaultMethod, string ipCurrentRuleTag, PCRulesBOMDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetDatasetForTreeOperationCompleted == null)) {
            this.GetDatasetForTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDatasetForTreeOperationCompleted);
        }
        this.InvokeAsync("GetDatasetForTree", new object[] {
                    CompanyID,
                    ipPartNum,
                    ipRevisionNum,
                    ipAltMethod,
                    ipUseDefaultMethod,
                    ipCurrentRuleTag,
                    ds,
                    callContextIn}, this.GetDatasetForTreeOperationCompleted, userState);
    }
    
    private void OnGetDatasetForTreeOperationCompleted(object arg) {
        if ((this.GetDatasetForTreeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetDatasetForTreeCompleted(this, new GetDatasetForTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetFieldExprType", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GetFieldExprType(string CompanyID, string tableName, string fieldName, CallContextDataSetType callContextIn, out string exprType, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetFieldExprType", new object[] {
                    CompanyID,
                    tableName,
                    fieldName,
                    callContextIn});
        exprType = ((string)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GetFieldExprTypeAsync(string CompanyID, string tableName, string fieldName, CallContextDataSetType callContextIn) {
        this.GetFieldExprTypeAsync(CompanyID, tableName, fieldName, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetFieldExprTypeAsync(string CompanyID, string tableName, string fieldName, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetFieldExprTypeOperationCompleted == null)) {
            this.GetFieldExprTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldExprTypeOperationCompleted);
        }
        this.InvokeAsync("GetFieldExprType", new object[] {
                    CompanyID,
                    tableName,
                    fieldName,
                    callContextIn}, this.GetFieldExprTypeOperationCompleted, userState);
    }
    
    private void OnGetFieldExprTypeOperationCompleted(object arg) {
        if ((this.GetFieldExprTypeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetFieldExprTypeCompleted(this, new GetFieldExprTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetFunctionList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetFunctionList(string CompanyID, string token, string expressionMode, string curPartNum, string curRevisionNum, string curInputName, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetFunctionList", new object[] {
                    CompanyID,
                    token,
                    expressionMode,
                    curPartNum,
                    curRevisionNum,
                    curInputName,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetFunctionListAsync(string CompanyID, string token, string expressionMode, string curPartNum, string curRevisionNum, string curInputName, CallContextDataSetType callContextIn) {
        this.GetFunctionListAsync(CompanyID, token, expressionMode, curPartNum, curRevisionNum, curInputName, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetFunctionListAsync(string CompanyID, string token, string expressionMode, string curPartNum, string curRevisionNum, string curInputName, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetFunctionListOperationCompleted == null)) {
            this.GetFunctionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFunctionListOperationCompleted);
        }
        this.InvokeAsync("GetFunctionList", new object[] {
                    CompanyID,
                    token,
                    expressionMode,
                    curPartNum,
                    curRevisionNum,
                    curInputName,
                    callContextIn}, this.GetFunctionListOperationCompleted, userState);
    }
    
    private void OnGetFunctionListOperationCompleted(object arg) {
        if ((this.GetFunctionListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetFunctionListCompleted(this, new GetFunctionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetGlbInputVarList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public GlbInputVarListDataSetType GetGlbInputVarList(string CompanyID, string iPartNum, string iRevisionNum, GlbInputVarListDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetGlbInputVarList", new object[] {
                    CompanyID,
                    iPartNum,
                    iRevisionNum,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((GlbInputVarListDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetGlbInputVarListAsync(string CompanyID, string iPartNum, string iRevisionNum, GlbInputVarListDataSetType ds, CallContextDataSetType callContextIn) {
        this.GetGlbInputVarListAsync(CompanyID, iPartNum, iRevisionNum, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetGlbInputVarListAsync(string CompanyID, string iPartNum, string iRevisionNum, GlbInputVarListDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetGlbInputVarListOperationCompleted == null)) {
            this.GetGlbInputVarListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGlbInputVarListOperationCompleted);
        }
        this.InvokeAsync("GetGlbInputVarList", new object[] {
                    CompanyID,
                    iPartNum,
                    iRevisionNum,
                    ds,
                    callContextIn}, this.GetGlbInputVarListOperationCompleted, userState);
    }
    
    private void OnGetGlbInputVarListOperationCompleted(object arg) {
        if ((this.GetGlbInputVarListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetGlbInputVarListCompleted(this, new GetGlbInputVarListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetInputsList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GetInputsList(string CompanyID, string expressionMode, string token, string partNum, string revisionNum, string currentInputName, string lastInputName, string ruleElementType, string isForRule, CallContextDataSetType callContextIn, out string inputList, out string inputFunctionList, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetInputsList", new object[] {
                    CompanyID,
                    expressionMode,
                    token,
                    partNum,
                    revisionNum,
                    currentInputName,
                    lastInputName,
                    ruleElementType,
                    isForRule,
                    callContextIn});
        inputList = ((string)(results[1]));
        inputFunctionList = ((string)(results[2]));
        callContextOut = ((CallContextDataSetType)(results[3]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GetInputsListAsync(string CompanyID, string expressionMode, string token, string partNum, string revisionNum, string currentInputName, string lastInputName, string ruleElementType, string isForRule, CallContextDataSetType callContextIn) {
        this.GetInputsListAsync(CompanyID, expressionMode, token, partNum, revisionNum, currentInputName, lastInputName, ruleElementType, isForRule, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetInputsListAsync(string CompanyID, string expressionMode, string token, string partNum, string revisionNum, string currentInputName, string lastInputName, string ruleElementType, string isForRule, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetInputsListOperationCompleted == null)) {
            this.GetInputsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputsListOperationCompleted);
        }
        this.InvokeAsync("GetInputsList", new object[] {
                    CompanyID,
                    expressionMode,
                    token,
                    partNum,
                    revisionNum,
                    currentInputName,
                    lastInputName,
                    ruleElementType,
                    isForRule,
                    callContextIn}, this.GetInputsListOperationCompleted, userState);
    }
    
    private void OnGetInputsListOperationCompleted(object arg) {
        if ((this.GetInputsListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetInputsListCompleted(this, new GetInputsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetInputValues", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GetInputValues(string CompanyID, string partNum, string revisionNum, string currentInputName, CallContextDataSetType callContextIn, out string inputValues, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetInputValues", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    currentInputName,
                    callContextIn});
        inputValues = ((string)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GetInputValuesAsync(string CompanyID, string partNum, string revisionNum, string currentInputName, CallContextDataSetType callContextIn) {
        this.GetInputValuesAsync(CompanyID, partNum, revisionNum, currentInputName, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetInputValuesAsync(string CompanyID, string partNum, string revisionNum, string currentInputName, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetInputValuesOperationCompleted == null)) {
            this.GetInputValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInputValuesOperationCompleted);
        }
        this.InvokeAsync("GetInputValues", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    currentInputName,
                    callContextIn}, this.GetInputValuesOperationCompleted, userState);
    }
    
    private void OnGetInputValuesOperationCompleted(object arg) {
        if ((this.GetInputValuesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetInputValuesCompleted(this, new GetInputValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public PcStatusListDataSetType GetList(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetList", new object[] {
                    CompanyID,
                    whereClause,
                    pageSize,
                    absolutePage,
                    callContextIn});
        morePages = ((bool)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((PcStatusListDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetListAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
        this.GetListAsync(CompanyID, whereClause, pageSize, absolutePage, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetListAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetListOperationCompleted == null)) {
            this.GetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListOperationCompleted);
        }
        this.InvokeAsync("GetList", new object[] {
                    CompanyID,
                    whereClause,
                    pageSize,
                    absolutePage,
                    callContextIn}, this.GetListOperationCompleted, userState);
    }
    
    private void OnGetListOperationCompleted(object arg) {
        if ((this.GetListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetListCompleted(this, new GetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcAudit", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcAudit(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> chgDate, int chgTime, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcAudit", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    chgDate,
                    chgTime,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcAuditAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, System.Nullable<System.DateTime> chgDate, int chgTime, CallContextDataSetType callContextIn) {
        this.GetNewPcAuditAsync(CompanyID, ds, partNum, revisionNum, chgDate, chgTime, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcAuditAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, System.Nullable<System.DateTime> chgDate, int chgTime, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcAuditOperationCompleted == null)) {
            this.GetNewPcAuditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcAuditOperationCompleted);
        }
        this.InvokeAsync("GetNewPcAudit", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    chgDate,
                    chgTime,
                    callContextIn}, this.GetNewPcAuditOperationCompleted, userState);
    }
    
    private void OnGetNewPcAuditOperationCompleted(object arg) {
        if ((this.GetNewPcAuditCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcAuditCompleted(this, new GetNewPcAuditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcDocRules", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcDocRules(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcDocRules", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcDocRulesAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
        this.GetNewPcDocRulesAsync(CompanyID, ds, partNum, revisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcDocRulesAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcDocRulesOperationCompleted == null)) {
            this.GetNewPcDocRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcDocRulesOperationCompleted);
        }
        this.InvokeAsync("GetNewPcDocRules", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn}, this.GetNewPcDocRulesOperationCompleted, userState);
    }
    
    private void OnGetNewPcDocRulesOperationCompleted(object arg) {
        if ((this.GetNewPcDocRulesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcDocRulesCompleted(this, new GetNewPcDocRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcDynLst", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcDynLst(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string inputName, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcDynLst", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    inputName,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcDynLstAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string inputName, CallContextDataSetType callContextIn) {
        this.GetNewPcDynLstAsync(CompanyID, ds, partNum, revisionNum, inputName, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcDynLstAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string inputName, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcDynLstOperationCompleted == null)) {
            this.GetNewPcDynLstOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcDynLstOperationCompleted);
        }
        this.InvokeAsync("GetNewPcDynLst", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    inputName,
                    callContextIn}, this.GetNewPcDynLstOperationCompleted, userState);
    }
    
    private void OnGetNewPcDynLstOperationCompleted(object arg) {
        if ((this.GetNewPcDynLstCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcDynLstCompleted(this, new GetNewPcDynLstCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcDynLstCriteria", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcDynLstCriteria(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string inputName, int listSeq, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcDynLstCriteria", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    inputName,
                    listSeq,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcDynLstCriteriaAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string inputName, int listSeq, CallContextDataSetType callContextIn) {
        this.GetNewPcDynLstCriteriaAsync(CompanyID, ds, partNum, revisionNum, inputName, listSeq, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcDynLstCriteriaAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string inputName, int listSeq, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcDynLstCriteriaOperationCompleted == null)) {
            this.GetNewPcDynLstCriteriaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcDynLstCriteriaOperationCompleted);
        }
        this.InvokeAsync("GetNewPcDynLstCriteria", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    inputName,
                    listSeq,
                    callContextIn}, this.GetNewPcDynLstCriteriaOperationCompleted, userState);
    }
    
    private void OnGetNewPcDynLstCriteriaOperationCompleted(object arg) {
        if ((this.GetNewPcDynLstCriteriaCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcDynLstCriteriaCompleted(this, new GetNewPcDynLstCriteriaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcInPrice", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcInPrice(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, int priceHedSeq, string usedIn, string inputName, bool allValues, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcInPrice", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    priceHedSeq,
                    usedIn,
                    inputName,
                    allValues,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcInPriceAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, int priceHedSeq, string usedIn, string inputName, bool allValues, CallContextDataSetType callContextIn) {
        this.GetNewPcInPriceAsync(CompanyID, ds, partNum, revisionNum, priceHedSeq, usedIn, inputName, allValues, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcInPriceAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, int priceHedSeq, string usedIn, string inputName, bool allValues, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcInPriceOperationCompleted == null)) {
            this.GetNewPcInPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcInPriceOperationCompleted);
        }
        this.InvokeAsync("GetNewPcInPrice", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    priceHedSeq,
                    usedIn,
                    inputName,
                    allValues,
                    callContextIn}, this.GetNewPcInPriceOperationCompleted, userState);
    }
    
    private void OnGetNewPcInPriceOperationCompleted(object arg) {
        if ((this.GetNewPcInPriceCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcInPriceCompleted(this, new GetNewPcInPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcInputs", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcInputs(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcInputs", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcInputsAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
        this.GetNewPcInputsAsync(CompanyID, ds, partNum, revisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcInputsAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcInputsOperationCompleted == null)) {
            this.GetNewPcInputsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcInputsOperationCompleted);
        }
        this.InvokeAsync("GetNewPcInputs", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn}, this.GetNewPcInputsOperationCompleted, userState);
    }
    
    private void OnGetNewPcInputsOperationCompleted(object arg) {
        if ((this.GetNewPcInputsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcInputsCompleted(this, new GetNewPcInputsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcInputsExpr", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcInputsExpr(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string inputName, string typeCode, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcInputsExpr", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    inputName,
                    typeCode,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcInputsExprAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string inputName, string typeCode, CallContextDataSetType callContextIn) {
        this.GetNewPcInputsExprAsync(CompanyID, ds, partNum, revisionNum, inputName, typeCode, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcInputsExprAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string inputName, string typeCode, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcInputsExprOperationCompleted == null)) {
            this.GetNewPcInputsExprOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcInputsExprOperationCompleted);
        }
        this.InvokeAsync("GetNewPcInputsExpr", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    inputName,
                    typeCode,
                    callContextIn}, this.GetNewPcInputsExprOperationCompleted, userState);
    }
    
    private void OnGetNewPcInputsExprOperationCompleted(object arg) {
        if ((this.GetNewPcInputsExprCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcInputsExprCompleted(this, new GetNewPcInputsExprCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcPage", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcPage(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcPage", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcPageAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
        this.GetNewPcPageAsync(CompanyID, ds, partNum, revisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcPageAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcPageOperationCompleted == null)) {
            this.GetNewPcPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcPageOperationCompleted);
        }
        this.InvokeAsync("GetNewPcPage", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn}, this.GetNewPcPageOperationCompleted, userState);
    }
    
    private void OnGetNewPcPageOperationCompleted(object arg) {
        if ((this.GetNewPcPageCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcPageCompleted(this, new GetNewPcPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcPageExpr", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcPageExpr(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, int pageSeq, string typeCode, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcPageExpr", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    pageSeq,
                    typeCode,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcPageExprAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, int pageSeq, string typeCode, CallContextDataSetType callContextIn) {
        this.GetNewPcPageExprAsync(CompanyID, ds, partNum, revisionNum, pageSeq, typeCode, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcPageExprAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, int pageSeq, string typeCode, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcPageExprOperationCompleted == null)) {
            this.GetNewPcPageExprOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcPageExprOperationCompleted);
        }
        this.InvokeAsync("GetNewPcPageExpr", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    pageSeq,
                    typeCode,
                    callContextIn}, this.GetNewPcPageExprOperationCompleted, userState);
    }
    
    private void OnGetNewPcPageExprOperationCompleted(object arg) {
        if ((this.GetNewPcPageExprCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcPageExprCompleted(this, new GetNewPcPageExprCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcPriceHed", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcPriceHed(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcPriceHed", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcPriceHedAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
        this.GetNewPcPriceHedAsync(CompanyID, ds, partNum, revisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcPriceHedAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcPriceHedOperationCompleted == null)) {
            this.GetNewPcPriceHedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcPriceHedOperationCompleted);
        }
        this.InvokeAsync("GetNewPcPriceHed", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn}, this.GetNewPcPriceHedOperationCompleted, userState);
    }
    
    private void OnGetNewPcPriceHedOperationCompleted(object arg) {
        if ((this.GetNewPcPriceHedCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcPriceHedCompleted(this, new GetNewPcPriceHedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcRules", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcRules(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string altMethod, string parPartNum, string asmPartNum, int oprSeq, int opDtlSeq, int mtlSeq, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcRules", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    altMethod,
                    parPartNum,
                    asmPartNum,
                    oprSeq,
                    opDtlSeq,
                    mtlSeq,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcRulesAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string altMethod, string parPartNum, string asmPartNum, int oprSeq, int opDtlSeq, int mtlSeq, CallContextDataSetType callContextIn) {
        this.GetNewPcRulesAsync(CompanyID, ds, partNum, revisionNum, altMethod, parPartNum, asmPartNum, oprSeq, opDtlSeq, mtlSeq, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcRulesAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string altMethod, string parPartNum, string asmPartNum, int oprSeq, int opDtlSeq, int mtlSeq, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcRulesOperationCompleted == null)) {
            this.GetNewPcRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcRulesOperationCompleted);
        }
        this.InvokeAsync("GetNewPcRules", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    altMethod,
                    parPartNum,
                    asmPartNum,
                    oprSeq,
                    opDtlSeq,
                    mtlSeq,
                    callContextIn}, this.GetNewPcRulesOperationCompleted, userState);
    }
    
    private void OnGetNewPcRulesOperationCompleted(object arg) {
        if ((this.GetNewPcRulesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcRulesCompleted(this, new GetNewPcRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcStatus", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcStatus(string CompanyID, ConfiguratorDataSetType ds, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcStatus", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcStatusAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, CallContextDataSetType callContextIn) {
        this.GetNewPcStatusAsync(CompanyID, ds, partNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcStatusAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcStatusOperationCompleted == null)) {
            this.GetNewPcStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcStatusOperationCompleted);
        }
        this.InvokeAsync("GetNewPcStatus", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    callContextIn}, this.GetNewPcStatusOperationCompleted, userState);
    }
    
    private void OnGetNewPcStatusOperationCompleted(object arg) {
        if ((this.GetNewPcStatusCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcStatusCompleted(this, new GetNewPcStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcStatusAttch", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcStatusAttch(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcStatusAttch", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcStatusAttchAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
        this.GetNewPcStatusAttchAsync(CompanyID, ds, partNum, revisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcStatusAttchAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcStatusAttchOperationCompleted == null)) {
            this.GetNewPcStatusAttchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcStatusAttchOperationCompleted);
        }
        this.InvokeAsync("GetNewPcStatusAttch", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn}, this.GetNewPcStatusAttchOperationCompleted, userState);
    }
    
    private void OnGetNewPcStatusAttchOperationCompleted(object arg) {
        if ((this.GetNewPcStatusAttchCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcStatusAttchCompleted(this, new GetNewPcStatusAttchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcStrComp", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcStrComp(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcStrComp", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcStrCompAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
        this.GetNewPcStrCompAsync(CompanyID, ds, partNum, revisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcStrCompAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcStrCompOperationCompleted == null)) {
            this.GetNewPcStrCompOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcStrCompOperationCompleted);
        }
        this.InvokeAsync("GetNewPcStrComp", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    callContextIn}, this.GetNewPcStrCompOperationCompleted, userState);
    }
    
    private void OnGetNewPcStrCompOperationCompleted(object arg) {
        if ((this.GetNewPcStrCompCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcStrCompCompleted(this, new GetNewPcStrCompCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcStruct", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcStruct(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string subPartNum, string subRevisionNum, string asmPartNum, int oprSeq, int mtlSeq, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcStruct", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    subPartNum,
                    subRevisionNum,
                    asmPartNum,
                    oprSeq,
                    mtlSeq,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcStructAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string subPartNum, string subRevisionNum, string asmPartNum, int oprSeq, int mtlSeq, CallContextDataSetType callContextIn) {
        this.GetNewPcStructAsync(CompanyID, ds, partNum, revisionNum, subPartNum, subRevisionNum, asmPartNum, oprSeq, mtlSeq, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcStructAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string subPartNum, string subRevisionNum, string asmPartNum, int oprSeq, int mtlSeq, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcStructOperationCompleted == null)) {
            this.GetNewPcStructOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcStructOperationCompleted);
        }
        this.InvokeAsync("GetNewPcStruct", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    subPartNum,
                    subRevisionNum,
                    asmPartNum,
                    oprSeq,
                    mtlSeq,
                    callContextIn}, this.GetNewPcStructOperationCompleted, userState);
    }
    
    private void OnGetNewPcStructOperationCompleted(object arg) {
        if ((this.GetNewPcStructCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcStructCompleted(this, new GetNewPcStructCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPcStructRules", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetNewPcStructRules(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string subPartNum, string subRevisionNum, string asmPartNum, int mtlSeq, int oprSeq, string ruleTag, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNewPcStructRules", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    subPartNum,
                    subRevisionNum,
                    asmPartNum,
                    mtlSeq,
                    oprSeq,
                    ruleTag,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetNewPcStructRulesAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string subPartNum, string subRevisionNum, string asmPartNum, int mtlSeq, int oprSeq, string ruleTag, CallContextDataSetType callContextIn) {
        this.GetNewPcStructRulesAsync(CompanyID, ds, partNum, revisionNum, subPartNum, subRevisionNum, asmPartNum, mtlSeq, oprSeq, ruleTag, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNewPcStructRulesAsync(string CompanyID, ConfiguratorDataSetType ds, string partNum, string revisionNum, string subPartNum, string subRevisionNum, string asmPartNum, int mtlSeq, int oprSeq, string ruleTag, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNewPcStructRulesOperationCompleted == null)) {
            this.GetNewPcStructRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPcStructRulesOperationCompleted);
        }
        this.InvokeAsync("GetNewPcStructRules", new object[] {
                    CompanyID,
                    ds,
                    partNum,
                    revisionNum,
                    subPartNum,
                    subRevisionNum,
                    asmPartNum,
                    mtlSeq,
                    oprSeq,
                    ruleTag,
                    callContextIn}, this.GetNewPcStructRulesOperationCompleted, userState);
    }
    
    private void OnGetNewPcStructRulesOperationCompleted(object arg) {
        if ((this.GetNewPcStructRulesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNewPcStructRulesCompleted(this, new GetNewPcStructRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNextPageSeq", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GetNextPageSeq(string CompanyID, string currentPartNum, string currentRevisionNum, CallContextDataSetType callContextIn, out int newPageSeq, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNextPageSeq", new object[] {
                    CompanyID,
                    currentPartNum,
                    currentRevisionNum,
                    callContextIn});
        newPageSeq = ((int)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GetNextPageSeqAsync(string CompanyID, string currentPartNum, string currentRevisionNum, CallContextDataSetType callContextIn) {
        this.GetNextPageSeqAsync(CompanyID, currentPartNum, currentRevisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNextPageSeqAsync(string CompanyID, string currentPartNum, string currentRevisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNextPageSeqOperationCompleted == null)) {
            this.GetNextPageSeqOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextPageSeqOperationCompleted);
        }
        this.InvokeAsync("GetNextPageSeq", new object[] {
                    CompanyID,
                    currentPartNum,
                    currentRevisionNum,
                    callContextIn}, this.GetNextPageSeqOperationCompleted, userState);
    }
    
    private void OnGetNextPageSeqOperationCompleted(object arg) {
        if ((this.GetNextPageSeqCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNextPageSeqCompleted(this, new GetNextPageSeqCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNextToken", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GetNextToken(string CompanyID, string currentString, CallContextDataSetType callContextIn, out string token, out int tokenStart, out int tokenEnd, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetNextToken", new object[] {
                    CompanyID,
                    currentString,
                    callContextIn});
        token = ((string)(results[1]));
        tokenStart = ((int)(results[2]));
        tokenEnd = ((int)(results[3]));
        callContextOut = ((CallContextDataSetType)(results[4]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GetNextTokenAsync(string CompanyID, string currentString, CallContextDataSetType callContextIn) {
        this.GetNextTokenAsync(CompanyID, currentString, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetNextTokenAsync(string CompanyID, string currentString, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetNextTokenOperationCompleted == null)) {
            this.GetNextTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextTokenOperationCompleted);
        }
        this.InvokeAsync("GetNextToken", new object[] {
                    CompanyID,
                    currentString,
                    callContextIn}, this.GetNextTokenOperationCompleted, userState);
    }
    
    private void OnGetNextTokenOperationCompleted(object arg) {
        if ((this.GetNextTokenCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNextTokenCompleted(this, new GetNextTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetRows", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetRows(string CompanyID, string whereClausePcStatus, string whereClausePcStatusAttch, string whereClausePcAudit, string whereClausePcDocRules, string whereClausePcPage, string whereClausePcInputs, string whereClausePcDynLst, string whereClausePcDynLstCriteria, string whereClausePcInputsExpr, string whereClausePcPageExpr, string whereClausePcPriceHed, string whereClausePcInPrice, string whereClausePcRules, string whereClausePcStrComp, string whereClausePcStruct, string whereClausePcStructRules, string whereClausePcFuncList, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetRows", new object[] {
                    CompanyID,
                    whereClausePcStatus,
                    whereClausePcStatusAttch,
                    whereClausePcAudit,
                    whereClausePcDocRules,
                    whereClausePcPage,
                    whereClausePcInputs,
                    whereClausePcDynLst,
                    whereClausePcDynLstCriteria,
                    whereClausePcInputsExpr,
                    whereClausePcPageExpr,
                    whereClausePcPriceHed,
                    whereClausePcInPrice,
                    whereClausePcRules,
                    whereClausePcStrComp,
                    whereClausePcStruct,
                    whereClausePcStructRules,
                    whereClausePcFuncList,
                    pageSize,
                    absolutePage,
                    callContextIn});
        morePages = ((bool)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetRowsAsync(string CompanyID, string whereClausePcStatus, string whereClausePcStatusAttch, string whereClausePcAudit, string whereClausePcDocRules, string whereClausePcPage, string whereClausePcInputs, string whereClausePcDynLst, string whereClausePcDynLstCriteria, string whereClausePcInputsExpr, string whereClausePcPageExpr, string whereClausePcPriceHed, string whereClausePcInPrice, string whereClausePcRules, string whereClausePcStrComp, string whereClausePcStruct, string whereClausePcStructRules, string whereClausePcFuncList, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
        this.GetRowsAsync(CompanyID, whereClausePcStatus, whereClausePcStatusAttch, whereClausePcAudit, whereClausePcDocRules, whereClausePcPage, whereClausePcInputs, whereClausePcDynLst, whereClausePcDynLstCriteria, whereClausePcInputsExpr, whereClausePcPageExpr, whereClausePcPriceHed, whereClausePcInPrice, whereClausePcRules, whereClausePcStrComp, whereClausePcStruct, whereClausePcStructRules, whereClausePcFuncList, pageSize, absolutePage, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetRowsAsync(string CompanyID, string whereClausePcStatus, string whereClausePcStatusAttch, string whereClausePcAudit, string whereClausePcDocRules, string whereClausePcPage, string whereClausePcInputs, string whereClausePcDynLst, string whereClausePcDynLstCriteria, string whereClausePcInputsExpr, string whereClausePcPageExpr, string whereClausePcPriceHed, string whereClausePcInPrice, string whereClausePcRules, string whereClausePcStrComp, string whereClausePcStruct, string whereClausePcStructRules, string whereClausePcFuncList, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetRowsOperationCompleted == null)) {
            this.GetRowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRowsOperationCompleted);
        }
        this.InvokeAsync("GetRows", new object[] {
                    CompanyID,
                    whereClausePcStatus,
                    whereClausePcStatusAttch,
                    whereClausePcAudit,
                    whereClausePcDocRules,
                    whereClausePcPage,
                    whereClausePcInputs,
                    whereClausePcDynLst,
                    whereClausePcDynLstCriteria,
                    whereClausePcInputsExpr,
                    whereClausePcPageExpr,
                    whereClausePcPriceHed,
                    whereClausePcInPrice,
                    whereClausePcRules,
                    whereClausePcStrComp,
                    whereClausePcStruct,
                    whereClausePcStructRules,
                    whereClausePcFuncList,
                    pageSize,
                    absolutePage,
                    callContextIn}, this.GetRowsOperationCompleted, userState);
    }
    
    private void OnGetRowsOperationCompleted(object arg) {
        if ((this.GetRowsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetRowsCompleted(this, new GetRowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetRuleFunctionList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetRuleFunctionList(string CompanyID, string ruleElementType, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetRuleFunctionList", new object[] {
                    CompanyID,
                    ruleElementType,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetRuleFunctionListAsync(string CompanyID, string ruleElementType, CallContextDataSetType callContextIn) {
        this.GetRuleFunctionListAsync(CompanyID, ruleElementType, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetRuleFunctionListAsync(string CompanyID, string ruleElementType, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetRuleFunctionListOperationCompleted == null)) {
            this.GetRuleFunctionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRuleFunctionListOperationCompleted);
        }
        this.InvokeAsync("GetRuleFunctionList", new object[] {
                    CompanyID,
                    ruleElementType,
                    callContextIn}, this.GetRuleFunctionListOperationCompleted, userState);
    }
    
    private void OnGetRuleFunctionListOperationCompleted(object arg) {
        if ((this.GetRuleFunctionListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetRuleFunctionListCompleted(this, new GetRuleFunctionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetRuleList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool GetRuleList(string CompanyID, string ruleParPartNum, string ruleAsmPartNum, string ruleElementType, CallContextDataSetType callContextIn, out string ruleList, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetRuleList", new object[] {
                    CompanyID,
                    ruleParPartNum,
                    ruleAsmPartNum,
                    ruleElementType,
                    callContextIn});
        ruleList = ((string)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void GetRuleListAsync(string CompanyID, string ruleParPartNum, string ruleAsmPartNum, string ruleElementType, CallContextDataSetType callContextIn) {
        this.GetRuleListAsync(CompanyID, ruleParPartNum, ruleAsmPartNum, ruleElementType, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetRuleListAsync(string CompanyID, string ruleParPartNum, string ruleAsmPartNum, string ruleElementType, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetRuleListOperationCompleted == null)) {
            this.GetRuleListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRuleListOperationCompleted);
        }
        this.InvokeAsync("GetRuleList", new object[] {
                    CompanyID,
                    ruleParPartNum,
                    ruleAsmPartNum,
                    ruleElementType,
                    callContextIn}, this.GetRuleListOperationCompleted, userState);
    }
    
    private void OnGetRuleListOperationCompleted(object arg) {
        if ((this.GetRuleListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetRuleListCompleted(this, new GetRuleListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetRuleSetFields", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetRuleSetFields(string CompanyID, string ruleParPartNum, string ruleElementType, string ruleTable, string tokenType, string currentlyCreating, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetRuleSetFields", new object[] {
                    CompanyID,
                    ruleParPartNum,
                    ruleElementType,
                    ruleTable,
                    tokenType,
                    currentlyCreating,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetRuleSetFieldsAsync(string CompanyID, string ruleParPartNum, string ruleElementType, string ruleTable, string tokenType, string currentlyCreating, CallContextDataSetType callContextIn) {
        this.GetRuleSetFieldsAsync(CompanyID, ruleParPartNum, ruleElementType, ruleTable, tokenType, currentlyCreating, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetRuleSetFieldsAsync(string CompanyID, string ruleParPartNum, string ruleElementType, string ruleTable, string tokenType, string currentlyCreating, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetRuleSetFieldsOperationCompleted == null)) {
            this.GetRuleSetFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRuleSetFieldsOperationCompleted);
        }
        this.InvokeAsync("GetRuleSetFields", new object[] {
                    CompanyID,
                    ruleParPartNum,
                    ruleElementType,
                    ruleTable,
                    tokenType,
                    currentlyCreating,
                    callContextIn}, this.GetRuleSetFieldsOperationCompleted, userState);
    }
    
    private void OnGetRuleSetFieldsOperationCompleted(object arg) {
        if ((this.GetRuleSetFieldsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetRuleSetFieldsCompleted(this, new GetRuleSetFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetRuleTables", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType GetRuleTables(string CompanyID, string ruleParPartNum, string ruleElementType, string currentTable, string currentlyCreating, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetRuleTables", new object[] {
                    CompanyID,
                    ruleParPartNum,
                    ruleElementType,
                    currentTable,
                    currentlyCreating,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void GetRuleTablesAsync(string CompanyID, string ruleParPartNum, string ruleElementType, string currentTable, string currentlyCreating, CallContextDataSetType callContextIn) {
        this.GetRuleTablesAsync(CompanyID, ruleParPartNum, ruleElementType, currentTable, currentlyCreating, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetRuleTablesAsync(string CompanyID, string ruleParPartNum, string ruleElementType, string currentTable, string currentlyCreating, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetRuleTablesOperationCompleted == null)) {
            this.GetRuleTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRuleTablesOperationCompleted);
        }
        this.InvokeAsync("GetRuleTables", new object[] {
                    CompanyID,
                    ruleParPartNum,
                    ruleElementType,
                    currentTable,
                    currentlyCreating,
                    callContextIn}, this.GetRuleTablesOperationCompleted, userState);
    }
    
    private void OnGetRuleTablesOperationCompleted(object arg) {
        if ((this.GetRuleTablesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetRuleTablesCompleted(this, new GetRuleTablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetSpecRevs", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetSpecRevs(string CompanyID, string ipSpecID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("GetSpecRevs", new object[] {
                    CompanyID,
                    ipSpecID,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void GetSpecRevsAsync(string CompanyID, string ipSpecID, CallContextDataSetType callContextIn) {
        this.GetSpecRevsAsync(CompanyID, ipSpecID, callContextIn, null);
    }
    
    /// <remarks/>
    public void GetSpecRevsAsync(string CompanyID, string ipSpecID, CallContextDataSetType callContextIn, object userState) {
        if ((this.GetSpecRevsOperationCompleted == null)) {
            this.GetSpecRevsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecRevsOperationCompleted);
        }
        this.InvokeAsync("GetSpecRevs", new object[] {
                    CompanyID,
                    ipSpecID,
                    callContextIn}, this.GetSpecRevsOperationCompleted, userState);
    }
    
    private void OnGetSpecRevsOperationCompleted(object arg) {
        if ((this.GetSpecRevsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetSpecRevsCompleted(this, new GetSpecRevsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ImportConfigurator", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType ImportConfigurator(string CompanyID, string iPartNum, string iRevisionNum, bool replComp, bool aprvConfig, string doInputs, bool doPartCreation, bool doSmartString, bool doComments, string doStructRules, string doDocRules, string doPcRules, string doQuotePricing, string doOrderPricing, string doPOPricing, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("ImportConfigurator", new object[] {
                    CompanyID,
                    iPartNum,
                    iRevisionNum,
                    replComp,
                    aprvConfig,
                    doInputs,
                    doPartCreation,
                    doSmartString,
                    doComments,
                    doStructRules,
                    doDocRules,
                    doPcRules,
                    doQuotePricing,
                    doOrderPricing,
                    doPOPricing,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void ImportConfiguratorAsync(string CompanyID, string iPartNum, string iRevisionNum, bool replComp, bool aprvConfig, string doInputs, bool doPartCreation, bool doSmartString, bool doComments, string doStructRules, string doDocRules, string doPcRules, string doQuotePricing, string doOrderPricing, string doPOPricing, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.ImportConfiguratorAsync(CompanyID, iPartNum, iRevisionNum, replComp, aprvConfig, doInputs, doPartCreation, doSmartString, doComments, doStructRules, doDocRules, doPcRules, doQuotePricing, doOrderPricing, doPOPricing, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void ImportConfiguratorAsync(string CompanyID, string iPartNum, string iRevisionNum, bool replComp, bool aprvConfig, string doInputs, bool doPartCreation, bool doSmartString, bool doComments, string doStructRules, string doDocRules, string doPcRules, string doQuotePricing, string doOrderPricing, string doPOPricing, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.ImportConfiguratorOperationCompleted == null)) {
            this.ImportConfiguratorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportConfiguratorOperationCompleted);
        }
        this.InvokeAsync("ImportConfigurator", new object[] {
                    CompanyID,
                    iPartNum,
                    iRevisionNum,
                    replComp,
                    aprvConfig,
                    doInputs,
                    doPartCreation,
                    doSmartString,
                    doComments,
                    doStructRules,
                    doDocRules,
                    doPcRules,
                    doQuotePricing,
                    doOrderPricing,
                    doPOPricing,
                    ds,
                    callContextIn}, this.ImportConfiguratorOperationCompleted, userState);
    }
    
    private void OnImportConfiguratorOperationCompleted(object arg) {
        if ((this.ImportConfiguratorCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ImportConfiguratorCompleted(this, new ImportConfiguratorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangeBAQProgramName", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType OnChangeBAQProgramName(string CompanyID, string baqProgramName, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("OnChangeBAQProgramName", new object[] {
                    CompanyID,
                    baqProgramName,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void OnChangeBAQProgramNameAsync(string CompanyID, string baqProgramName, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.OnChangeBAQProgramNameAsync(CompanyID, baqProgramName, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void OnChangeBAQProgramNameAsync(string CompanyID, string baqProgramName, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.OnChangeBAQProgramNameOperationCompleted == null)) {
            this.OnChangeBAQProgramNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangeBAQProgramNameOperationCompleted);
        }
        this.InvokeAsync("OnChangeBAQProgramName", new object[] {
                    CompanyID,
                    baqProgramName,
                    ds,
                    callContextIn}, this.OnChangeBAQProgramNameOperationCompleted, userState);
    }
    
    private void OnOnChangeBAQProgramNameOperationCompleted(object arg) {
        if ((this.OnChangeBAQProgramNameCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OnChangeBAQProgramNameCompleted(this, new OnChangeBAQProgramNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangeColumnName", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType OnChangeColumnName(string CompanyID, string newColumnName, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("OnChangeColumnName", new object[] {
                    CompanyID,
                    newColumnName,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void OnChangeColumnNameAsync(string CompanyID, string newColumnName, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.OnChangeColumnNameAsync(CompanyID, newColumnName, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void OnChangeColumnNameAsync(string CompanyID, string newColumnName, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.OnChangeColumnNameOperationCompleted == null)) {
            this.OnChangeColumnNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangeColumnNameOperationCompleted);
        }
        this.InvokeAsync("OnChangeColumnName", new object[] {
                    CompanyID,
                    newColumnName,
                    ds,
                    callContextIn}, this.OnChangeColumnNameOperationCompleted, userState);
    }
    
    private void OnOnChangeColumnNameOperationCompleted(object arg) {
        if ((this.OnChangeColumnNameCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OnChangeColumnNameCompleted(this, new OnChangeColumnNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangeDocRuleCompany", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType OnChangeDocRuleCompany(string CompanyID, string inExtCompany, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("OnChangeDocRuleCompany", new object[] {
                    CompanyID,
                    inExtCompany,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void OnChangeDocRuleCompanyAsync(string CompanyID, string inExtCompany, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.OnChangeDocRuleCompanyAsync(CompanyID, inExtCompany, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void OnChangeDocRuleCompanyAsync(string CompanyID, string inExtCompany, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.OnChangeDocRuleCompanyOperationCompleted == null)) {
            this.OnChangeDocRuleCompanyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangeDocRuleCompanyOperationCompleted);
        }
        this.InvokeAsync("OnChangeDocRuleCompany", new object[] {
                    CompanyID,
                    inExtCompany,
                    ds,
                    callContextIn}, this.OnChangeDocRuleCompanyOperationCompleted, userState);
    }
    
    private void OnOnChangeDocRuleCompanyOperationCompleted(object arg) {
        if ((this.OnChangeDocRuleCompanyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OnChangeDocRuleCompanyCompleted(this, new OnChangeDocRuleCompanyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangeGlbInputVarName", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType OnChangeGlbInputVarName(string CompanyID, string glbInputVarName, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("OnChangeGlbInputVarName", new object[] {
                    CompanyID,
                    glbInputVarName,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void OnChangeGlbInputVarNameAsync(string CompanyID, string glbInputVarName, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.OnChangeGlbInputVarNameAsync(CompanyID, glbInputVarName, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void OnChangeGlbInputVarNameAsync(string CompanyID, string glbInputVarName, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.OnChangeGlbInputVarNameOperationCompleted == null)) {
            this.OnChangeGlbInputVarNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangeGlbInputVarNameOperationCompleted);
        }
        this.InvokeAsync("OnChangeGlbInputVarName", new object[] {
                    CompanyID,
                    glbInputVarName,
                    ds,
                    callContextIn}, this.OnChangeGlbInputVarNameOperationCompleted, userState);
    }
    
    private void OnOnChangeGlbInputVarNameOperationCompleted(object arg) {
        if ((this.OnChangeGlbInputVarNameCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OnChangeGlbInputVarNameCompleted(this, new OnChangeGlbInputVarNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangeInputValue", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType OnChangeInputValue(string CompanyID, string newInputValue, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("OnChangeInputValue", new object[] {
                    CompanyID,
                    newInputValue,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void OnChangeInputValueAsync(string CompanyID, string newInputValue, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.OnChangeInputValueAsync(CompanyID, newInputValue, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void OnChangeInputValueAsync(string CompanyID, string newInputValue, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.OnChangeInputValueOperationCompleted == null)) {
            this.OnChangeInputValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangeInputValueOperationCompleted);
        }
        this.InvokeAsync("OnChangeInputValue", new object[] {
                    CompanyID,
                    newInputValue,
                    ds,
                    callContextIn}, this.OnChangeInputValueOperationCompleted, userState);
    }
    
    private void OnOnChangeInputValueOperationCompleted(object arg) {
        if ((this.OnChangeInputValueCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OnChangeInputValueCompleted(this, new OnChangeInputValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangeMinMaxDecimalValue", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType OnChangeMinMaxDecimalValue(string CompanyID, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("OnChangeMinMaxDecimalValue", new object[] {
                    CompanyID,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void OnChangeMinMaxDecimalValueAsync(string CompanyID, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.OnChangeMinMaxDecimalValueAsync(CompanyID, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void OnChangeMinMaxDecimalValueAsync(string CompanyID, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.OnChangeMinMaxDecimalValueOperationCompleted == null)) {
            this.OnChangeMinMaxDecimalValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangeMinMaxDecimalValueOperationCompleted);
        }
        this.InvokeAsync("OnChangeMinMaxDecimalValue", new object[] {
                    CompanyID,
                    ds,
                    callContextIn}, this.OnChangeMinMaxDecimalValueOperationCompleted, userState);
    }
    
    private void OnOnChangeMinMaxDecimalValueOperationCompleted(object arg) {
        if ((this.OnChangeMinMaxDecimalValueCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OnChangeMinMaxDecimalValueCompleted(this, new OnChangeMinMaxDecimalValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangePriceAllValues", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType OnChangePriceAllValues(string CompanyID, bool allValues, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("OnChangePriceAllValues", new object[] {
                    CompanyID,
                    allValues,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void OnChangePriceAllValuesAsync(string CompanyID, bool allValues, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.OnChangePriceAllValuesAsync(CompanyID, allValues, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void OnChangePriceAllValuesAsync(string CompanyID, bool allValues, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.OnChangePriceAllValuesOperationCompleted == null)) {
            this.OnChangePriceAllValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangePriceAllValuesOperationCompleted);
        }
        this.InvokeAsync("OnChangePriceAllValues", new object[] {
                    CompanyID,
                    allValues,
                    ds,
                    callContextIn}, this.OnChangePriceAllValuesOperationCompleted, userState);
    }
    
    private void OnOnChangePriceAllValuesOperationCompleted(object arg) {
        if ((this.OnChangePriceAllValuesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OnChangePriceAllValuesCompleted(this, new OnChangePriceAllValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangePriceInValue", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType OnChangePriceInValue(string CompanyID, string inValue, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("OnChangePriceInValue", new object[] {
                    CompanyID,
                    inValue,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void OnChangePriceInValueAsync(string CompanyID, string inValue, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.OnChangePriceInValueAsync(CompanyID, inValue, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void OnChangePriceInValueAsync(string CompanyID, string inValue, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.OnChangePriceInValueOperationCompleted == null)) {
            this.OnChangePriceInValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangePriceInValueOperationCompleted);
        }
        this.InvokeAsync("OnChangePriceInValue", new object[] {
                    CompanyID,
                    inValue,
                    ds,
                    callContextIn}, this.OnChangePriceInValueOperationCompleted, userState);
    }
    
    private void OnOnChangePriceInValueOperationCompleted(object arg) {
        if ((this.OnChangePriceInValueCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OnChangePriceInValueCompleted(this, new OnChangePriceInValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangeSingleLevelConf", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType OnChangeSingleLevelConf(string CompanyID, string pcPartNum, bool newSingleLevelConf, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("OnChangeSingleLevelConf", new object[] {
                    CompanyID,
                    pcPartNum,
                    newSingleLevelConf,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void OnChangeSingleLevelConfAsync(string CompanyID, string pcPartNum, bool newSingleLevelConf, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.OnChangeSingleLevelConfAsync(CompanyID, pcPartNum, newSingleLevelConf, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void OnChangeSingleLevelConfAsync(string CompanyID, string pcPartNum, bool newSingleLevelConf, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.OnChangeSingleLevelConfOperationCompleted == null)) {
            this.OnChangeSingleLevelConfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangeSingleLevelConfOperationCompleted);
        }
        this.InvokeAsync("OnChangeSingleLevelConf", new object[] {
                    CompanyID,
                    pcPartNum,
                    newSingleLevelConf,
                    ds,
                    callContextIn}, this.OnChangeSingleLevelConfOperationCompleted, userState);
    }
    
    private void OnOnChangeSingleLevelConfOperationCompleted(object arg) {
        if ((this.OnChangeSingleLevelConfCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.OnChangeSingleLevelConfCompleted(this, new OnChangeSingleLevelConfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/PromptForPassword", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool PromptForPassword(string CompanyID, bool ipTestPlan, string ipPartNum, string ipRevisionNum, CallContextDataSetType callContextIn, out bool opPromptForPassword, out bool opRevisionStatus, out bool opRevisionFound, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("PromptForPassword", new object[] {
                    CompanyID,
                    ipTestPlan,
                    ipPartNum,
                    ipRevisionNum,
                    callContextIn});
        opPromptForPassword = ((bool)(results[1]));
        opRevisionStatus = ((bool)(results[2]));
        opRevisionFound = ((bool)(results[3]));
        callContextOut = ((CallContextDataSetType)(results[4]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void PromptForPasswordAsync(string CompanyID, bool ipTestPlan, string ipPartNum, string ipRevisionNum, CallContextDataSetType callContextIn) {
        this.PromptForPasswordAsync(CompanyID, ipTestPlan, ipPartNum, ipRevisionNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void PromptForPasswordAsync(string CompanyID, bool ipTestPlan, string ipPartNum, string ipRevisionNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.PromptForPasswordOperationCompleted == null)) {
            this.PromptForPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPromptForPasswordOperationCompleted);
        }
        this.InvokeAsync("PromptForPassword", new object[] {
                    CompanyID,
                    ipTestPlan,
                    ipPartNum,
                    ipRevisionNum,
                    callContextIn}, this.PromptForPasswordOperationCompleted, userState);
    }
    
    private void OnPromptForPasswordOperationCompleted(object arg) {
        if ((this.PromptForPasswordCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.PromptForPasswordCompleted(this, new PromptForPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/RefreshStructDefs", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType RefreshStructDefs(string CompanyID, string ipPartNum, string ipRevisionNum, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("RefreshStructDefs", new object[] {
                    CompanyID,
                    ipPartNum,
                    ipRevisionNum,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void RefreshStructDefsAsync(string CompanyID, string ipPartNum, string ipRevisionNum, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.RefreshStructDefsAsync(CompanyID, ipPartNum, ipRevisionNum, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void RefreshStructDefsAsync(string CompanyID, string ipPartNum, string ipRevisionNum, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.RefreshStructDefsOperationCompleted == null)) {
            this.RefreshStructDefsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshStructDefsOperationCompleted);
        }
        this.InvokeAsync("RefreshStructDefs", new object[] {
                    CompanyID,
                    ipPartNum,
                    ipRevisionNum,
                    ds,
                    callContextIn}, this.RefreshStructDefsOperationCompleted, userState);
    }
    
    private void OnRefreshStructDefsOperationCompleted(object arg) {
        if ((this.RefreshStructDefsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RefreshStructDefsCompleted(this, new RefreshStructDefsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ReplaceToken", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool ReplaceToken(string CompanyID, ref string expressionString, string token, string replacementString, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("ReplaceToken", new object[] {
                    CompanyID,
                    expressionString,
                    token,
                    replacementString,
                    callContextIn});
        expressionString = ((string)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void ReplaceTokenAsync(string CompanyID, string expressionString, string token, string replacementString, CallContextDataSetType callContextIn) {
        this.ReplaceTokenAsync(CompanyID, expressionString, token, replacementString, callContextIn, null);
    }
    
    /// <remarks/>
    public void ReplaceTokenAsync(string CompanyID, string expressionString, string token, string replacementString, CallContextDataSetType callContextIn, object userState) {
        if ((this.ReplaceTokenOperationCompleted == null)) {
            this.ReplaceTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReplaceTokenOperationCompleted);
        }
        this.InvokeAsync("ReplaceToken", new object[] {
                    CompanyID,
                    expressionString,
                    token,
                    replacementString,
                    callContextIn}, this.ReplaceTokenOperationCompleted, userState);
    }
    
    private void OnReplaceTokenOperationCompleted(object arg) {
        if ((this.ReplaceTokenCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReplaceTokenCompleted(this, new ReplaceTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/RulesMoveDown", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType RulesMoveDown(string CompanyID, string pcRulesRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("RulesMoveDown", new object[] {
                    CompanyID,
                    pcRulesRowid,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void RulesMoveDownAsync(string CompanyID, string pcRulesRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.RulesMoveDownAsync(CompanyID, pcRulesRowid, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void RulesMoveDownAsync(string CompanyID, string pcRulesRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.RulesMoveDownOperationCompleted == null)) {
            this.RulesMoveDownOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRulesMoveDownOperationCompleted);
        }
        this.InvokeAsync("RulesMoveDown", new object[] {
                    CompanyID,
                    pcRulesRowid,
                    ds,
                    callContextIn}, this.RulesMoveDownOperationCompleted, userState);
    }
    
    private void OnRulesMoveDownOperationCompleted(object arg) {
        if ((this.RulesMoveDownCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RulesMoveDownCompleted(this, new RulesMoveDownCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/RulesMoveUp", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType RulesMoveUp(string CompanyID, string pcRulesRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("RulesMoveUp", new object[] {
                    CompanyID,
                    pcRulesRowid,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void RulesMoveUpAsync(string CompanyID, string pcRulesRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.RulesMoveUpAsync(CompanyID, pcRulesRowid, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void RulesMoveUpAsync(string CompanyID, string pcRulesRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.RulesMoveUpOperationCompleted == null)) {
            this.RulesMoveUpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRulesMoveUpOperationCompleted);
        }
        this.InvokeAsync("RulesMoveUp", new object[] {
                    CompanyID,
                    pcRulesRowid,
                    ds,
                    callContextIn}, this.RulesMoveUpOperationCompleted, userState);
    }
    
    private void OnRulesMoveUpOperationCompleted(object arg) {
        if ((this.RulesMoveUpCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RulesMoveUpCompleted(this, new RulesMoveUpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/SalesKitConfiguration", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool SalesKitConfiguration(string CompanyID, string pcPartNum, CallContextDataSetType callContextIn, out bool salesKit, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("SalesKitConfiguration", new object[] {
                    CompanyID,
                    pcPartNum,
                    callContextIn});
        salesKit = ((bool)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void SalesKitConfigurationAsync(string CompanyID, string pcPartNum, CallContextDataSetType callContextIn) {
        this.SalesKitConfigurationAsync(CompanyID, pcPartNum, callContextIn, null);
    }
    
    /// <remarks/>
    public void SalesKitConfigurationAsync(string CompanyID, string pcPartNum, CallContextDataSetType callContextIn, object userState) {
        if ((this.SalesKitConfigurationOperationCompleted == null)) {
            this.SalesKitConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSalesKitConfigurationOperationCompleted);
        }
        this.InvokeAsync("SalesKitConfiguration", new object[] {
                    CompanyID,
                    pcPartNum,
                    callContextIn}, this.SalesKitConfigurationOperationCompleted, userState);
    }
    
    private void OnSalesKitConfigurationOperationCompleted(object arg) {
        if ((this.SalesKitConfigurationCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SalesKitConfigurationCompleted(this, new SalesKitConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/SmartStringMoveDown", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType SmartStringMoveDown(string CompanyID, string pcStrCompRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("SmartStringMoveDown", new object[] {
                    CompanyID,
                    pcStrCompRowid,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void SmartStringMoveDownAsync(string CompanyID, string pcStrCompRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.SmartStringMoveDownAsync(CompanyID, pcStrCompRowid, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void SmartStringMoveDownAsync(string CompanyID, string pcStrCompRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.SmartStringMoveDownOperationCompleted == null)) {
            this.SmartStringMoveDownOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSmartStringMoveDownOperationCompleted);
        }
        this.InvokeAsync("SmartStringMoveDown", new object[] {
                    CompanyID,
                    pcStrCompRowid,
                    ds,
                    callContextIn}, this.SmartStringMoveDownOperationCompleted, userState);
    }
    
    private void OnSmartStringMoveDownOperationCompleted(object arg) {
        if ((this.SmartStringMoveDownCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SmartStringMoveDownCompleted(this, new SmartStringMoveDownCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/SmartStringMoveUp", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType SmartStringMoveUp(string CompanyID, string pcStrCompRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("SmartStringMoveUp", new object[] {
                    CompanyID,
                    pcStrCompRowid,
                    ds,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void SmartStringMoveUpAsync(string CompanyID, string pcStrCompRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn) {
        this.SmartStringMoveUpAsync(CompanyID, pcStrCompRowid, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void SmartStringMoveUpAsync(string CompanyID, string pcStrCompRowid, ConfiguratorDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.SmartStringMoveUpOperationCompleted == null)) {
            this.SmartStringMoveUpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSmartStringMoveUpOperationCompleted);
        }
        this.InvokeAsync("SmartStringMoveUp", new object[] {
                    CompanyID,
                    pcStrCompRowid,
                    ds,
                    callContextIn}, this.SmartStringMoveUpOperationCompleted, userState);
    }
    
    private void OnSmartStringMoveUpOperationCompleted(object arg) {
        if ((this.SmartStringMoveUpCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SmartStringMoveUpCompleted(this, new SmartStringMoveUpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/SyncRevision", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool SyncRevision(string CompanyID, bool ipTestPlan, bool ipApproved, bool ipValidPassword, string ipPartNum, string ipRevisionNum, string ipAuditDesc, CallContextDataSetType callContextIn, out bool revSynched, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("SyncRevision", new object[] {
                    CompanyID,
                    ipTestPlan,
                    ipApproved,
                    ipValidPassword,
                    ipPartNum,
                    ipRevisionNum,
                    ipAuditDesc,
                    callContextIn});
        revSynched = ((bool)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void SyncRevisionAsync(string CompanyID, bool ipTestPlan, bool ipApproved, bool ipValidPassword, string ipPartNum, string ipRevisionNum, string ipAuditDesc, CallContextDataSetType callContextIn) {
        this.SyncRevisionAsync(CompanyID, ipTestPlan, ipApproved, ipValidPassword, ipPartNum, ipRevisionNum, ipAuditDesc, callContextIn, null);
    }
    
    /// <remarks/>
    public void SyncRevisionAsync(string CompanyID, bool ipTestPlan, bool ipApproved, bool ipValidPassword, string ipPartNum, string ipRevisionNum, string ipAuditDesc, CallContextDataSetType callContextIn, object userState) {
        if ((this.SyncRevisionOperationCompleted == null)) {
            this.SyncRevisionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncRevisionOperationCompleted);
        }
        this.InvokeAsync("SyncRevision", new object[] {
                    CompanyID,
                    ipTestPlan,
                    ipApproved,
                    ipValidPassword,
                    ipPartNum,
                    ipRevisionNum,
                    ipAuditDesc,
                    callContextIn}, this.SyncRevisionOperationCompleted, userState);
    }
    
    private void OnSyncRevisionOperationCompleted(object arg) {
        if ((this.SyncRevisionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SyncRevisionCompleted(this, new SyncRevisionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/TestRuleSyntax", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool TestRuleSyntax(string CompanyID, string configPartNum, string configRevisionNum, string elementType, string ruleType, string ruleExpression, string calcName, string calcDataType, string isForRule, CallContextDataSetType callContextIn, out bool syntaxIsCorrect, out string syntaxMessage, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("TestRuleSyntax", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    elementType,
                    ruleType,
                    ruleExpression,
                    calcName,
                    calcDataType,
                    isForRule,
                    callContextIn});
        syntaxIsCorrect = ((bool)(results[1]));
        syntaxMessage = ((string)(results[2]));
        callContextOut = ((CallContextDataSetType)(results[3]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void TestRuleSyntaxAsync(string CompanyID, string configPartNum, string configRevisionNum, string elementType, string ruleType, string ruleExpression, string calcName, string calcDataType, string isForRule, CallContextDataSetType callContextIn) {
        this.TestRuleSyntaxAsync(CompanyID, configPartNum, configRevisionNum, elementType, ruleType, ruleExpression, calcName, calcDataType, isForRule, callContextIn, null);
    }
    
    /// <remarks/>
    public void TestRuleSyntaxAsync(string CompanyID, string configPartNum, string configRevisionNum, string elementType, string ruleType, string ruleExpression, string calcName, string calcDataType, string isForRule, CallContextDataSetType callContextIn, object userState) {
        if ((this.TestRuleSyntaxOperationCompleted == null)) {
            this.TestRuleSyntaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestRuleSyntaxOperationCompleted);
        }
        this.InvokeAsync("TestRuleSyntax", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    elementType,
                    ruleType,
                    ruleExpression,
                    calcName,
                    calcDataType,
                    isForRule,
                    callContextIn}, this.TestRuleSyntaxOperationCompleted, userState);
    }
    
    private void OnTestRuleSyntaxOperationCompleted(object arg) {
        if ((this.TestRuleSyntaxCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.TestRuleSyntaxCompleted(this, new TestRuleSyntaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/TestSyntax", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public PcTempExprDataSetType TestSyntax(string CompanyID, string configPartNum, string configRevisionNum, string codeType, PcTempExprDataSetType ds, CallContextDataSetType callContextIn, out bool syntaxIsCorrect, out string syntaxMessage, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("TestSyntax", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    codeType,
                    ds,
                    callContextIn});
        syntaxIsCorrect = ((bool)(results[1]));
        syntaxMessage = ((string)(results[2]));
        callContextOut = ((CallContextDataSetType)(results[3]));
        return ((PcTempExprDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void TestSyntaxAsync(string CompanyID, string configPartNum, string configRevisionNum, string codeType, PcTempExprDataSetType ds, CallContextDataSetType callContextIn) {
        this.TestSyntaxAsync(CompanyID, configPartNum, configRevisionNum, codeType, ds, callContextIn, null);
    }
    
    /// <remarks/>
    public void TestSyntaxAsync(string CompanyID, string configPartNum, string configRevisionNum, string codeType, PcTempExprDataSetType ds, CallContextDataSetType callContextIn, object userState) {
        if ((this.TestSyntaxOperationCompleted == null)) {
            this.TestSyntaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestSyntaxOperationCompleted);
        }
        this.InvokeAsync("TestSyntax", new object[] {
                    CompanyID,
                    configPartNum,
                    configRevisionNum,
                    codeType,
                    ds,
                    callContextIn}, this.TestSyntaxOperationCompleted, userState);
    }
    
    private void OnTestSyntaxOperationCompleted(object arg) {
        if ((this.TestSyntaxCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.TestSyntaxCompleted(this, new TestSyntaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/Update", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType Update(string CompanyID, ConfiguratorDataSetType ConfiguratorData, bool continueProcessingOnError, CallContextDataSetType callContextIn, out bool errorsOccurred, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("Update", new object[] {
                    CompanyID,
                    ConfiguratorData,
                    continueProcessingOnError,
                    callContextIn});
        errorsOccurred = ((bool)(results[1]));
        callContextOut = ((CallContextDataSetType)(results[2]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void UpdateAsync(string CompanyID, ConfiguratorDataSetType ConfiguratorData, bool continueProcessingOnError, CallContextDataSetType callContextIn) {
        this.UpdateAsync(CompanyID, ConfiguratorData, continueProcessingOnError, callContextIn, null);
    }
    
    /// <remarks/>
    public void UpdateAsync(string CompanyID, ConfiguratorDataSetType ConfiguratorData, bool continueProcessingOnError, CallContextDataSetType callContextIn, object userState) {
        if ((this.UpdateOperationCompleted == null)) {
            this.UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateOperationCompleted);
        }
        this.InvokeAsync("Update", new object[] {
                    CompanyID,
                    ConfiguratorData,
                    continueProcessingOnError,
                    callContextIn}, this.UpdateOperationCompleted, userState);
    }
    
    private void OnUpdateOperationCompleted(object arg) {
        if ((this.UpdateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdateCompleted(this, new UpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/UpdateExpression", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public ConfiguratorDataSetType UpdateExpression(string CompanyID, string ipTableName, string ipPartNum, string ipRevisionNum, PcTempExprDataSetType ds, string ipInputName, string ipTypeCode, int ipPageSeq, ConfiguratorDataSetType ds1, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("UpdateExpression", new object[] {
                    CompanyID,
                    ipTableName,
                    ipPartNum,
                    ipRevisionNum,
                    ds,
                    ipInputName,
                    ipTypeCode,
                    ipPageSeq,
                    ds1,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((ConfiguratorDataSetType)(results[0]));
    }
    
    /// <remarks/>
    public void UpdateExpressionAsync(string CompanyID, string ipTableName, string ipPartNum, string ipRevisionNum, PcTempExprDataSetType ds, string ipInputName, string ipTypeCode, int ipPageSeq, ConfiguratorDataSetType ds1, CallContextDataSetType callContextIn) {
        this.UpdateExpressionAsync(CompanyID, ipTableName, ipPartNum, ipRevisionNum, ds, ipInputName, ipTypeCode, ipPageSeq, ds1, callContextIn, null);
    }
    
    /// <remarks/>
    public void UpdateExpressionAsync(string CompanyID, string ipTableName, string ipPartNum, string ipRevisionNum, PcTempExprDataSetType ds, string ipInputName, string ipTypeCode, int ipPageSeq, ConfiguratorDataSetType ds1, CallContextDataSetType callContextIn, object userState) {
        if ((this.UpdateExpressionOperationCompleted == null)) {
            this.UpdateExpressionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateExpressionOperationCompleted);
        }
        this.InvokeAsync("UpdateExpression", new object[] {
                    CompanyID,
                    ipTableName,
                    ipPartNum,
                    ipRevisionNum,
                    ds,
                    ipInputName,
                    ipTypeCode,
                    ipPageSeq,
                    ds1,
                    callContextIn}, this.UpdateExpressionOperationCompleted, userState);
    }
    
    private void OnUpdateExpressionOperationCompleted(object arg) {
        if ((this.UpdateExpressionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdateExpressionCompleted(this, new UpdateExpressionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ValidateCalcName", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool ValidateCalcName(string CompanyID, string partNum, string revisionNum, string altMethod, string calcName, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("ValidateCalcName", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    altMethod,
                    calcName,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void ValidateCalcNameAsync(string CompanyID, string partNum, string revisionNum, string altMethod, string calcName, CallContextDataSetType callContextIn) {
        this.ValidateCalcNameAsync(CompanyID, partNum, revisionNum, altMethod, calcName, callContextIn, null);
    }
    
    /// <remarks/>
    public void ValidateCalcNameAsync(string CompanyID, string partNum, string revisionNum, string altMethod, string calcName, CallContextDataSetType callContextIn, object userState) {
        if ((this.ValidateCalcNameOperationCompleted == null)) {
            this.ValidateCalcNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateCalcNameOperationCompleted);
        }
        this.InvokeAsync("ValidateCalcName", new object[] {
                    CompanyID,
                    partNum,
                    revisionNum,
                    altMethod,
                    calcName,
                    callContextIn}, this.ValidateCalcNameOperationCompleted, userState);
    }
    
    private void OnValidateCalcNameOperationCompleted(object arg) {
        if ((this.ValidateCalcNameCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ValidateCalcNameCompleted(this, new ValidateCalcNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ValidateFormatString", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool ValidateFormatString(string CompanyID, string ipFormatString, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
        object[] results = this.Invoke("ValidateFormatString", new object[] {
                    CompanyID,
                    ipFormatString,
                    callContextIn});
        callContextOut = ((CallContextDataSetType)(results[1]));
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public void ValidateFormatStringAsync(string CompanyID, string ipFormatString, CallContextDataSetType callContextIn) {
        this.ValidateFormatStringAsync(CompanyID, ipFormatString, callContextIn, null);
    }
    
    /// <remarks/>
    public void ValidateFormatStringAsync(string CompanyID, string ipFormatString, CallContextDataSetType callContextIn, object userState) {
        if ((this.ValidateFormatStringOperationCompleted == null)) {
            this.ValidateFormatStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateFormatStringOperationCompleted);
        }
        this.InvokeAsync("ValidateFormatString", new object[] {
                    CompanyID,
                    ipFormatString,
                    callContextIn}, this.ValidateFormatStringOperationCompleted, userState);
    }
    
    private void OnValidateFormatStringOperationCompleted(object arg) {
        if ((this.ValidateFormatStringCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ValidateFormatStringCompleted(this, new ValidateFormatStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
    
    private bool IsLocalFileSystemWebService(string url) {
        if (((url == null) 
                    || (url == string.Empty))) {
            return false;
        }
        System.Uri wsUri = new System.Uri(url);
        if (((wsUri.Port >= 1024) 
                    && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
            return true;
        }
        return false;
    }
}
}

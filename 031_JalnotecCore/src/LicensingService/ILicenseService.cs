namespace Jalnotec.Core.LicensingService
{
    using System.ServiceModel;
    using System.Threading.Tasks;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicensingService.ILicenseService")]
    public interface ILicenseService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetLicense", ReplyAction="http://tempuri.org/ILicenseService/GetLicenseResponse")]
        JalnoTecLicense GetLicense(string password, string host, string module);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetLicense", ReplyAction="http://tempuri.org/ILicenseService/GetLicenseResponse")]
        System.Threading.Tasks.Task<JalnoTecLicense> GetLicenseAsync(string password, string host, string module);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetExistingLicenses", ReplyAction="http://tempuri.org/ILicenseService/GetExistingLicensesResponse")]
        JalnoTecLicense[] GetExistingLicenses(string password, string host);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetExistingLicenses", ReplyAction="http://tempuri.org/ILicenseService/GetExistingLicensesResponse")]
        System.Threading.Tasks.Task<JalnoTecLicense[]> GetExistingLicensesAsync(string password, string host);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetHosts", ReplyAction="http://tempuri.org/ILicenseService/GetHostsResponse")]
        string[] GetHosts(string password, string host);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetHosts", ReplyAction="http://tempuri.org/ILicenseService/GetHostsResponse")]
        System.Threading.Tasks.Task<string[]> GetHostsAsync(string password, string host);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/PasswordChanged", ReplyAction="http://tempuri.org/ILicenseService/PasswordChangedResponse")]
        void PasswordChanged(string password, string host);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/PasswordChanged", ReplyAction="http://tempuri.org/ILicenseService/PasswordChangedResponse")]
        System.Threading.Tasks.Task PasswordChangedAsync(string password, string host);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/Register", ReplyAction="http://tempuri.org/ILicenseService/RegisterResponse")]
        void Register(string password, string host, RegistrationInfo info);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/Register", ReplyAction="http://tempuri.org/ILicenseService/RegisterResponse")]
        System.Threading.Tasks.Task RegisterAsync(string password, string host, RegistrationInfo info);
    }
}

using Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses;
using Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests;
using System.CodeDom.Compiler;
using System;
using System.ServiceModel;
using System.Threading.Tasks;

[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[ServiceContractAttribute(ConfigurationName = "Tokens")]
public interface Tokens
{    
	[OperationContractAttribute(Action = "http://tempuri.org/Tokens/AddAchToken", ReplyAction = "http://tempuri.org/Tokens/AddAchTokenResponse")]
	System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.AddAchTokenResponse> AddAchTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.AddAchTokenRequest request);

    [OperationContractAttribute(Action = "http://tempuri.org/Tokens/AddCardToken", ReplyAction = "http://tempuri.org/Tokens/AddCardTokenResponse")]
    System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.AddCardTokenResponse> AddCardTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.AddCardTokenRequest request);

    [OperationContractAttribute(Action = "http://tempuri.org/Tokens/GetToken", ReplyAction = "http://tempuri.org/Tokens/GetTokenResponse")]
    System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.GetTokenResponse> GetTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.GetTokenRequest request);
    
	[OperationContractAttribute(Action = "http://tempuri.org/Tokens/UseToken", ReplyAction = "http://tempuri.org/Tokens/UseTokenResponse")]
	System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.UseTokenResponse> UseTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.UseTokenRequest request);

    [OperationContractAttribute(Action = "http://tempuri.org/Tokens/ModifyAchToken", ReplyAction = "http://tempuri.org/Tokens/ModifyAchTokenResponse")]
    System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.ModifyAchTokenResponse> ModifyAchTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.ModifyAchTokenRequest request);

    [OperationContractAttribute(Action = "http://tempuri.org/Tokens/ModifyCardToken", ReplyAction = "http://tempuri.org/Tokens/ModifyCardTokenResponse")]
    System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.ModifyCardTokenResponse> ModifyCardTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.ModifyCardTokenRequest request);

    [OperationContractAttribute(Action = "http://tempuri.org/Tokens/DeleteAchToken", ReplyAction = "http://tempuri.org/Tokens/DeleteAchTokenResponse")]
    System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.DeleteAchTokenResponse> DeleteAchTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.DeleteAchTokenRequest request);

    [OperationContractAttribute(Action = "http://tempuri.org/Tokens/DeleteCardToken", ReplyAction = "http://tempuri.org/Tokens/DeleteCardTokenResponse")]
    System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.DeleteCardTokenResponse> DeleteCardTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.DeleteCardTokenRequest request);

    [OperationContractAttribute(Action = "http://tempuri.org/Tokens/GenerateCryptoToken", ReplyAction = "http://tempuri.org/Tokens/GenerateCryptoTokenResponse")]
    System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.GenerateCryptoResponse> GenerateCryptoTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.GenerateCryptoRequest request);
    
	[OperationContractAttribute(Action = "http://tempuri.org/Tokens/GenerateCheckCryptoToken", ReplyAction = "http://tempuri.org/Tokens/GenerateCheckCryptoTokenResponse")]
	System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.GenerateCheckCryptoResponse> GenerateCheckCryptoTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.GenerateCheckCryptoRequest request);

    [OperationContractAttribute(Action = "http://tempuri.org/Tokens/ValidateCard", ReplyAction = "http://tempuri.org/Tokens/ValidateCardResponse")]
    System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.ValidateCardResponse> ValidateCardAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.ValidateCardRequest request);

    [OperationContractAttribute(Action = "http://tempuri.org/Tokens/ShareToken", ReplyAction = "http://tempuri.org/Tokens/ShareTokenResponse")]
    System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.ShareTokenResponse> ShareTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.ShareTokenRequest request);
    
	[OperationContractAttribute(Action = "http://tempuri.org/Tokens/InvalidateAccessToken", ReplyAction = "http://tempuri.org/Tokens/InvalidateAccessTokenResponse")]
	System.Threading.Tasks.Task<Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.InvalidateAccessTokenResponse> InvalidateAccessTokenAsync(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.InvalidateAccessTokenRequest request);
}

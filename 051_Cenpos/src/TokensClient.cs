// The client of the Cenpos token service (port type Tokens), which PaymentGatewayCenpos builds with a
// binding and an address and no file held, written from its callers: the three operations the gateway
// calls, in their task form, over the operations' synchronous form (TokensSync), the client's channel, as
// the transactional client's: Mono's WCF names a task operation after the method ("...Async").
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests;
using Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses;

[ServiceContract(ConfigurationName = "Tokens")]
public interface TokensSync
{
    [OperationContract(Action = "http://tempuri.org/Tokens/AddCardToken", ReplyAction = "http://tempuri.org/Tokens/AddCardTokenResponse")]
    AddCardTokenResponse AddCardToken(AddCardTokenRequest request);

    [OperationContract(Action = "http://tempuri.org/Tokens/GetToken", ReplyAction = "http://tempuri.org/Tokens/GetTokenResponse")]
    GetTokenResponse GetToken(GetTokenRequest request);

    [OperationContract(Action = "http://tempuri.org/Tokens/DeleteCardToken", ReplyAction = "http://tempuri.org/Tokens/DeleteCardTokenResponse")]
    DeleteCardTokenResponse DeleteCardToken(DeleteCardTokenRequest request);
}

public class TokensClient : ClientBase<TokensSync>
{
    public TokensClient(Binding binding, EndpointAddress remoteAddress)
        : base(binding, remoteAddress)
    {
    }

    public Task<AddCardTokenResponse> AddCardTokenAsync(AddCardTokenRequest request) => Task.Run(() => this.Channel.AddCardToken(request));

    public Task<GetTokenResponse> GetTokenAsync(GetTokenRequest request) => Task.Run(() => this.Channel.GetToken(request));

    public Task<DeleteCardTokenResponse> DeleteCardTokenAsync(DeleteCardTokenRequest request) => Task.Run(() => this.Channel.DeleteCardToken(request));
}

namespace Jalnotec.PaymentGateway.Paymetric
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    /// <summary>
    /// The XiPay web service's client (generated proxy type). It calls the service through the
    /// synchronous form of XiPayWSSoap: Mono's WCF reads a task operation's message contract as a
    /// data contract named after the method.
    /// </summary>
    public class XiPayWSSoapClient : ClientBase<XiPayWSSoapClient.IXiPayWSSoapSync>, XiPayWSSoap
    {
        public XiPayWSSoapClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [ServiceContract(Namespace = "http://Paymetric/XiPaySoap30", Name = "XiPayWSSoap")]
        public interface IXiPayWSSoapSync
        {
            [OperationContract(Action = "Paymetric/XiPaySoap30/action/XiGGE.SoapOp", ReplyAction = "*")]
            SoapOpResponse SoapOp(SoapOpRequest request);
        }

        public Task<SoapOpResponse> SoapOpAsync(SoapOpRequest request) => Task.Run(() => this.Channel.SoapOp(request));

        public Task<SoapOpResponse> SoapOpAsync(IPackets pPacketsIn) => this.SoapOpAsync(new SoapOpRequest(pPacketsIn));
    }
}

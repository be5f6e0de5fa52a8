namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    /// <summary>
    /// The CalculateTax70 service's client (generated proxy type, which no file holds). It calls the
    /// service through the synchronous form of CalculateTaxWS70: Mono's WCF reads a task operation's
    /// message contract as a data contract named after the method.
    /// </summary>
    public class CalculateTaxWS70Client : ClientBase<CalculateTaxWS70Client.ICalculateTaxWS70Sync>, CalculateTaxWS70
    {
        public CalculateTaxWS70Client(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [ServiceContract(Namespace = "http://www.vertexinc.com/oseries/services/CalculateTax70", Name = "CalculateTaxWS70")]
        public interface ICalculateTaxWS70Sync
        {
            [OperationContract(Action = "", ReplyAction = "*"), XmlSerializerFormat(SupportFaults = true)]
            calculateTaxResponse calculateTax70(calculateTaxRequest request);
        }

        public Task<calculateTaxResponse> calculateTax70Async(calculateTaxRequest request) => Task.Run(() => this.Channel.calculateTax70(request));
    }
}

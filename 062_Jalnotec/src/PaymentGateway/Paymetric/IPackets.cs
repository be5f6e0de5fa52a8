namespace Jalnotec.PaymentGateway.Paymetric
{
    using System.Runtime.Serialization;

    /// <summary>The XiPay service's packet list (generated proxy type): its count and transactions.</summary>
    [DataContract(Name = "IPackets", Namespace = "http://Paymetric/XiPaySoap30/message/")]
    public class IPackets
    {
        [DataMember]
        public int count { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ITransactionHeader[] packets { get; set; }
    }
}

/*
 * Holds a customer's number and sequence alongside their ERP counterparts as settable properties.
 */
namespace Jalnotec.WIS.Broker.Plugins
{
  public class SubmitCustomerResponse
  {
    public string CustomerNumber { get; set; }

    public string CustomerSequence { get; set; }

    public string ErpCustomerNumber { get; set; }

    public string ErpCustomerSequence { get; set; }
  }
}

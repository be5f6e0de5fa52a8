/*
 * Lists three ways to create a customer, each pairing a supplied or generic customer number with a
 * supplied or next-available sequence.
 */
namespace Jalnotec.WIS.Broker.Plugins
{
  using System.Xml.Serialization;

  public enum CreateCustomerType
  {
    SuppliedCustomerNumberSuppliedCustomerSequence,

    SuppliedCustomerNumberNextAvailableCustomerSequence,

    GenericCustomerNumberNextAvailableCustomerSequence
  }
}

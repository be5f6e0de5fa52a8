/*
 * Holds the message key for an invalid address as a static string field.
 */
namespace Jalnotec.Core.Plugins.Tax;

public static class TaxCalculatorMessages
{
  public static string InvalidAddress = "Jalnotec.Core.Exceptions.InvalidAddressException";
}

/*
 * Acts as a closed string enum: the private constructor limits instances to the static field, and
 * Serialize returns its stored text.
 */
namespace Jalnotec.PaymentGateway.Vantiv.VantivService
{
  public sealed class posCatLevelEnum
  {
    private string value;

    private posCatLevelEnum(string value) => this.value = value;

    public string Serialize() => this.value;

    public static readonly posCatLevelEnum selfservice = new posCatLevelEnum("self service");
  }
}

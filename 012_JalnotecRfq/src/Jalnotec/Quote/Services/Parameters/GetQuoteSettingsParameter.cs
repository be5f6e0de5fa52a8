/*
 * Carries only the current context into the quote settings handlers.
 */
namespace Jalnotec.Quote.Services.Parameters
{
  using Jalnotec.Core.Services;

  public class GetQuoteSettingsParameter : ParameterBase
  {
    public GetQuoteSettingsParameter(CurrentContext currentContext)
      : base(currentContext)
    {
    }
  }
}

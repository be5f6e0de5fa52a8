/*
 * Adds no members, so sending a VMI bin PDF reports only what the base result carries.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;

    public class SendVmiBinPdfResult : ResultBase
    {
    }
}

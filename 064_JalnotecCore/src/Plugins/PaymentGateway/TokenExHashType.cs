/*
 * Lists the five hash algorithms GeneratePayloadHash can be asked to use.
 */
namespace Jalnotec.Core.Plugins.PaymentGateway
{
    public enum TokenExHashType
    {
        MD5,

        SHA1,

        SHA256,

        SHA384,

        SHA512,
    }
}

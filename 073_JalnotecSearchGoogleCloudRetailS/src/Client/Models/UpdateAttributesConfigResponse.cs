/*
 * Adds no members to its base; it carries only Success and Message.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class UpdateAttributesConfigResponse : BaseNorsaViaResponse
    {
    }
}

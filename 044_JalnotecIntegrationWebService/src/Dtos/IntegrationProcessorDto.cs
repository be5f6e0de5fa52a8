/*
 * Carries the description of one integration processor as plain strings: its names, interface
 * name, version and connector.
 */
namespace Jalnotec.Integration.WebService.Dtos
{
    public class IntegrationProcessorDto
    {
        public string Name { get; set; }

        public string FullName { get; set; }

        public string InterfaceName { get; set; }

        public string Version { get; set; }

        public string IntegrationConnector { get; set; }
    }
}

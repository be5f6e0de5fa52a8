/*
 * Describes a Windows integration service connection by name and version, together with the
 * processors it hosts. The processor list is created once in the constructor and the field is
 * readonly, so the list object is never replaced.
 */
using System.Collections.ObjectModel;

namespace Jalnotec.Integration.WebService.Dtos
{
    public class WindowsIntegrationServiceDto
    {
        private readonly Collection<IntegrationProcessorDto> integrationProcessorDtos;

        public WindowsIntegrationServiceDto()
        {
            integrationProcessorDtos = new Collection<IntegrationProcessorDto>();
        }

        public string ConnectionName { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Returns the live list, so callers can add or remove processors through it as well as
        /// through AddIntegrationProcessorDto.
        /// </summary>
        public Collection<IntegrationProcessorDto> IntegrationProcessorDtos => integrationProcessorDtos;

        public void AddIntegrationProcessorDto(IntegrationProcessorDto integrationProcessorDto)
        {
            integrationProcessorDtos.Add(integrationProcessorDto);
        }
    }
}

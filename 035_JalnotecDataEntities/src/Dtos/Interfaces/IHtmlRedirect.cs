/*
 * A contract that pairs an old URL with the new URL it maps to.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IHtmlRedirect : IEntityDto
    {
        string OldUrl { get; set; }

        string NewUrl { get; set; }
    }
}

/*
 * A contract for a persona with a name, a description, a Sequence for ordering, a default flag and
 * an activation window whose end date may be null.
 */
using Jalnotec.Core.Interfaces.Data;
using System;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IPersona : IEntityDto
    {
        string Name { get; set; }

        string Description { get; set; }

        int Sequence { get; set; }

        bool IsDefault { get; set; }

        DateTimeOffset ActivateOn { get; set; }

        DateTimeOffset? DeactivateOn { get; set; }
    }
}

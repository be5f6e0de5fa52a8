/*
 * Minimal transfer-object contract that exposes only a settable Guid Id.
 */
using System;

namespace Jalnotec.Core.Interfaces.Data
{
    public interface IEntityDto
    {
        System.Guid Id { get; set; }
    }
}

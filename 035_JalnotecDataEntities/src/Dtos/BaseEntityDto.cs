/*
 * Minimal DTO base that gives each subclass only a Guid Id.
 */
using System;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos
{
    public class BaseEntityDto : IEntityDto
    {
        public Guid Id { get; set; }
    }
}

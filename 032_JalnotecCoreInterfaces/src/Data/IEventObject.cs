/*
 * Contract for stored events: a Guid identity and an offset-aware timestamp.
 */
using System;
namespace Jalnotec.Core.Interfaces.Data
{
    public interface IEventObject
    {
        Guid Id { get; set; }

        DateTimeOffset Time { get; set; }
    }
}

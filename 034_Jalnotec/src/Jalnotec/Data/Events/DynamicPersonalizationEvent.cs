/*
 * Event payload recording a persona id for a session at a given time.
 */
namespace Jalnotec.Data.Events
{
    using System;
    using Jalnotec.Core.Interfaces.Data;

    public class DynamicPersonalizationEvent : IEventObject
    {
        public Guid Id { get; set; }

        public DateTimeOffset Time { get; set; }

        public string SessionId { get; set; }

        public string PersonaId { get; set; }
    }
}

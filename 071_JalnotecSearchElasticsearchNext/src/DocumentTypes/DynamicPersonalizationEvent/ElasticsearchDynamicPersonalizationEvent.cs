namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.DynamicPersonalizationEvent
{
    using System;

    using Nest;

    /// <summary>
    /// One visitor event. Only sessionId is indexed, so it is the only field that can be searched
    /// or filtered on.
    /// </summary>
    public class ElasticsearchDynamicPersonalizationEvent
    {
        /// <summary>
        /// Stored but not indexed, so it cannot be queried directly.
        /// </summary>
        [Keyword(Name = "id", Index = false)]
        public Guid Id { get; set; }

        /// <summary>
        /// The time the event took place.
        /// </summary>
        [Date(Name = "time", Index = false)]
        public DateTimeOffset Time { get; set; }

        /// <summary>
        /// The sessionId is used to identify which records belong to a persona visiting the application.
        /// </summary>
        [Keyword(Name = "sessionId", Index = true)]
        public string SessionId { get; set; }

        /// <summary>
        /// Not indexed; it is read back from events matched by session.
        /// </summary>
        [Keyword(Name = "personaId", Index = false)]
        public string PersonaId { get; set; }
    }
}

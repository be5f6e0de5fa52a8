namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System;

    /// <summary>
    /// A persona of the session's user.
    /// </summary>
    public class PersonaModel
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsDefault { get; set; }
    }
}

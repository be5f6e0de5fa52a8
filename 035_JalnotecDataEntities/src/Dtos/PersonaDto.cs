/*
 * A flat persona DTO, built either empty or by copying fields from a Persona entity. It implements
 * IPersona and adds search boost and auto-assign settings that the interface does not declare.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class PersonaDto : BaseEntityDto, IPersona
    {
        public PersonaDto()
        {            
            
        }

        /// <summary>
        /// Copies scalar values one by one and follows no related entities; a null persona throws
        /// NullReferenceException on its first read. A field added to Persona reaches the DTO only
        /// if it is assigned here.
        /// </summary>
        public PersonaDto(Persona persona)
        {
            this.Id = persona.Id;
            this.Name = persona.Name;
            this.Description = persona.Description;
            this.Sequence = persona.Sequence;
            this.IsDefault = persona.IsDefault;
            // EnableSearchBoost, BoostValue and the two AutoAssign values are DTO additions that
            // IPersona does not declare.
            this.EnableSearchBoost = persona.EnableSearchBoost;
            this.BoostValue = persona.BoostValue;
            this.AutoAssignGuestUser = persona.AutoAssignGuestUser;
            this.AutoAssignMinimumActions = persona.AutoAssignMinimumActions;
            this.ActivateOn = persona.ActivateOn;
            this.DeactivateOn = persona.DeactivateOn;
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public int Sequence { get; set; }

        public bool IsDefault { get; set; }

        public bool EnableSearchBoost { get; set; }

        public decimal BoostValue { get; set; }

        public bool AutoAssignGuestUser { get; set; }

        public int AutoAssignMinimumActions { get; set; }

        public System.DateTimeOffset ActivateOn { get; set; }

        public System.DateTimeOffset? DeactivateOn { get; set; }
    }
}

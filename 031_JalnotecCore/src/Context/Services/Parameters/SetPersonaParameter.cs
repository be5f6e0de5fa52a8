/*
 * Carries the inputs of a persona change: the unit of work, a single persona id and a flag for
 * running the rules engine through the constructor, plus further context assigned as properties.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class SetPersonaParameter
    {
        public SetPersonaParameter(IUnitOfWork unitOfWork, Guid? personaId, bool runRulesEngine)
        {
            UnitOfWork = unitOfWork;
            PersonaId = personaId;
            RunRulesEngine = runRulesEngine;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public Guid? PersonaId { get; set; }

        /// <summary>
        /// PersonaIds, Website, UserProfile, BillTo, ShipTo, ClientIp and Force are not set by the
        /// constructor, so they stay null or false until assigned.
        /// </summary>
        public List<Guid> PersonaIds { get; set; }

        public bool RunRulesEngine { get; set; }

        public IWebsite Website { get; set; }

        public IUserProfile UserProfile { get; set; }

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public string ClientIp { get; set; }

        public bool Force { get; set; }
    }
}

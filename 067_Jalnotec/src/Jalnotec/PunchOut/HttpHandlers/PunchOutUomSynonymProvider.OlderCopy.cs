/*
 * Maps a unit-of-measure word to its synonym using GlobalSynonym rows read through the unit of
 * work's repository.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System;
    using System.Linq;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutUomSynonymProvider :
        IPunchOutUomSynonymProvider, IDependency
    {
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IUnitOfWork UnitOfWork;

        public PunchOutUomSynonymProvider(IArgumentContract argumentContract, IUnitOfWork unitOfWork)
        {
            ArgumentContract = argumentContract;
            // Only unitOfWork is null-checked; argumentContract is stored first because the check
            // runs through it.
            ArgumentContract.AssertNotNull(unitOfWork, "unitOfWork");
            UnitOfWork = unitOfWork;
        }

        /// <summary>
        /// Returns the MappedValue of the first GlobalSynonym whose LookupValue equals searchWord,
        /// ordinal and ignoring case. For example, "ea" finds a row stored as "EA". When no row
        /// matches, it returns null, so callers must handle a null result.
        /// </summary>
        public virtual string GetUomSynonym(string searchWord)
        {
            var globalSynonym = UnitOfWork.GetRepository<GlobalSynonym>().GetTable().FirstOrDefault(gs => gs.LookupValue.Equals(searchWord, StringComparison.OrdinalIgnoreCase));
            if (globalSynonym == null)
            {
                return null;
            }
            return globalSynonym.MappedValue;
        }
    }
}

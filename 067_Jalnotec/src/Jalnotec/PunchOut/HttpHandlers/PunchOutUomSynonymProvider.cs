/*
 * Maps a unit of measure word to its mapped value using the global synonym table.
 */
using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    /// <summary>
    /// The punch out uom synonym provider.
    /// </summary>
    public class PunchOutUomSynonymProvider : IPunchOutUomSynonymProvider, IDependency
    {
        #region Fields

        protected readonly IArgumentContract ArgumentContract;

        /// <summary>
        /// Obtained once from the factory in the constructor and only read from here.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        #endregion

        #region Constructors

        public PunchOutUomSynonymProvider(IArgumentContract argumentContract, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory");

            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the MappedValue of the first GlobalSynonym whose LookupValue equals searchWord
        /// ignoring case, or null when none matches. When several rows match, the first one
        /// returned by the table wins.
        /// </summary>
        public virtual string GetUomSynonym(string searchWord)
        {
            return this.UnitOfWork.GetRepository<GlobalSynonym>().GetTable().FirstOrDefault(gs => gs.LookupValue.Equals(searchWord, StringComparison.OrdinalIgnoreCase))?.MappedValue;
        }

        #endregion
    }
}

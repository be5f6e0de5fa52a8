/*
 * Holds two flags, IsBillTo and IsShipTo, set together by the constructor and changeable
 * afterwards.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.RulesEngines
{
    public class RestrictionGroupCustomerInfo
    {
        #region Constructors

        public RestrictionGroupCustomerInfo(bool isBillTo, bool isShipTo)
        {
            this.IsBillTo = isBillTo;
            this.IsShipTo = isShipTo;
        }

        #endregion


        #region Properties

        public bool IsBillTo { get; set; }

        public bool IsShipTo { get; set; }

        #endregion
    }
}

/*
 * Passes wish-list collection requests straight on. Execute returns whatever the next handler
 * returns for the same unit of work, parameter and result, and makes no punchout check of its own.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WishLists.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.Punchout.Services.Handlers
{
    [DependencyName("GetWishListCollectionPunchoutHandler")]
    public class GetWishListCollectionPunchoutHandler : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        #endregion

        #region Constructors
        public GetWishListCollectionPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Order 800, matching the punchout account, budget, session and ship-to handlers.
        /// </summary>
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        #endregion

        #region Methods
        public override GetWishListCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListCollectionParameter parameter, GetWishListCollectionResult result)
        {
            // The result is neither read nor changed here. Among these handlers, the punchout
            // limit on wish lists is applied by the wish-list settings handler, which turns off
            // AllowEditingOfWishLists.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}

/*
 * Exposes wish-list operations as thin service methods that hand all work to handlers. Each call
 * resolves the handler registered for its exact parameter and result type pair from the handler
 * factory, fetches a unit of work from the factory inherited through ServiceBase, and passes both
 * with the caller's parameter and a new, empty result object. Whatever the handler returns becomes
 * the method's return value, so the handlers decide all behavior. The class adds only one field,
 * the handler factory, and each method carries the Transaction attribute.
 */
using System.Diagnostics.CodeAnalysis;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services
{
    [SuppressMessage("ReSharper", "RedundantBoolCompare")]
    public class WishListService : ServiceBase, IWishListService
    {
        /// <summary>
        /// Protected so subclasses can resolve further handlers the same way; readonly, so it is
        /// assigned once in the constructor and never replaced.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        /// <summary>
        /// The unit-of-work factory goes to ServiceBase, which exposes it as UnitOfWorkFactory for
        /// the methods below.
        /// </summary>
        public WishListService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            HandlerFactory = handlerFactory;
        }

        /// <summary>
        /// The handler is looked up on every call rather than cached in a field. The new result
        /// already holds empty lists, so the handler can add wish lists without allocating
        /// collections first.
        /// </summary>
        [Transaction]
        public GetWishListCollectionResult GetWishListCollection(GetWishListCollectionParameter parameter) => HandlerFactory.GetHandler<IHandler<GetWishListCollectionParameter, GetWishListCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWishListCollectionResult());

        /// <summary>
        /// The type passed to GetHandler pairs the parameter type with the result type, and this
        /// pair is what selects the handler.
        /// </summary>
        [Transaction]
        public GetWishListResult GetWishList(GetWishListParameter parameter) => HandlerFactory.GetHandler<IHandler<GetWishListParameter, GetWishListResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWishListResult());

        /// <summary>
        /// A fresh result object per call means no result state carries over between calls.
        /// </summary>
        [Transaction]
        public AddWishListResult AddWishList(AddWishListParameter parameter) => HandlerFactory.GetHandler<IHandler<AddWishListParameter, AddWishListResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddWishListResult());

        /// <summary>
        /// RemoveWishListResult holds only the wish-list entity, so callers get the affected entity
        /// back rather than a list result.
        /// </summary>
        [Transaction]
        public RemoveWishListResult RemoveWishList(RemoveWishListParameter parameter) => HandlerFactory.GetHandler<IHandler<RemoveWishListParameter, RemoveWishListResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveWishListResult());

        [Transaction]
        public GetWishListLineResult GetWishListLine(GetWishListLineParameter parameter) => HandlerFactory.GetHandler<IHandler<GetWishListLineParameter, GetWishListLineResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWishListLineResult());

        [Transaction]
        public AddWishListLineResult AddWishListLine(AddWishListLineParameter parameter) => HandlerFactory.GetHandler<IHandler<AddWishListLineParameter, AddWishListLineResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddWishListLineResult());

        /// <summary>
        /// Single-line and batch adds use separate handlers; the batch result starts with its
        /// line-result list null, unlike most collection results here.
        /// </summary>
        [Transaction]
        public AddWishListLineCollectionResult AddWishListLineCollection(AddWishListLineCollectionParameter parameter) => HandlerFactory.GetHandler<IHandler<AddWishListLineCollectionParameter, AddWishListLineCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddWishListLineCollectionResult());

        [Transaction]
        public UpdateWishListLineResult UpdateWishListLine(UpdateWishListLineParameter parameter) => HandlerFactory.GetHandler<IHandler<UpdateWishListLineParameter, UpdateWishListLineResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateWishListLineResult());

        /// <summary>
        /// The batch-update result starts with an empty per-line collection and IncludeListLines
        /// set to false.
        /// </summary>
        [Transaction]
        public UpdateWishListLineCollectionResult UpdateWishListLineCollection(UpdateWishListLineCollectionParameter parameter) => HandlerFactory.GetHandler<IHandler<UpdateWishListLineCollectionParameter, UpdateWishListLineCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateWishListLineCollectionResult());

        [Transaction]
        public RemoveWishListLineResult RemoveWishListLine(RemoveWishListLineParameter parameter) => HandlerFactory.GetHandler<IHandler<RemoveWishListLineParameter, RemoveWishListLineResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveWishListLineResult());

        /// <summary>
        /// The method name differs from its parameter and result type names; the handler is still
        /// chosen by those types, not by the method name.
        /// </summary>
        [Transaction]
        public RemoveWishListLineCollectionResult RemoveWishListLines(RemoveWishListLineCollectionParameter parameter) => HandlerFactory.GetHandler<IHandler<RemoveWishListLineCollectionParameter, RemoveWishListLineCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveWishListLineCollectionResult());

        /// <summary>
        /// Settings use the general GetSettingsParameter but a wish-list-specific result type, so
        /// the handler pair is GetSettingsParameter to GetWishListSettingsResult.
        /// </summary>
        [Transaction]
        public GetWishListSettingsResult GetSettings(GetSettingsParameter parameter) => HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetWishListSettingsResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWishListSettingsResult());

        [Transaction]
        public RemoveWishListShareResult RemoveWishListShare(RemoveWishListShareParameter parameter) => HandlerFactory.GetHandler<IHandler<RemoveWishListShareParameter, RemoveWishListShareResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveWishListShareResult());

        [Transaction]
        public UpdateWishListResult UpdateWishList(UpdateWishListParameter parameter) => HandlerFactory.GetHandler<IHandler<UpdateWishListParameter, UpdateWishListResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateWishListResult());

        [Transaction]
        public UpdateWishListInviteResult UpdateWishListInvite(UpdateWishListInviteParameter parameter) => HandlerFactory.GetHandler<IHandler<UpdateWishListInviteParameter, UpdateWishListInviteResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateWishListInviteResult());

        /// <summary>
        /// The send-a-copy result carries the copied wish-list entity beside a list result.
        /// </summary>
        [Transaction]
        public UpdateWishListSendACopyResult UpdateWishListSendACopy(UpdateWishListSendACopyParameter parameter) => HandlerFactory.GetHandler<IHandler<UpdateWishListSendACopyParameter, UpdateWishListSendACopyResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateWishListSendACopyResult());

        [Transaction]
        public UpdateWishListScheduleResult UpdateWishListSchedule(UpdateWishListScheduleParameter parameter) => HandlerFactory.GetHandler<IHandler<UpdateWishListScheduleParameter, UpdateWishListScheduleResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateWishListScheduleResult());

        /// <summary>
        /// Unlike GetWishList, this returns lines along with paging data through a
        /// PagingResultBase-derived result.
        /// </summary>
        [Transaction]
        public GetWishListLineCollectionResult GetWishListLineCollection(GetWishListLineCollectionParameter parameter) => HandlerFactory.GetHandler<IHandler<GetWishListLineCollectionParameter, GetWishListLineCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetWishListLineCollectionResult());

        [Transaction]
        public AddWishListTagCollectionResult AddWishListTagCollection(AddWishListTagCollectionParameter parameter) => HandlerFactory.GetHandler<IHandler<AddWishListTagCollectionParameter, AddWishListTagCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddWishListTagCollectionResult());

        /// <summary>
        /// Tag removal returns only the owning list's result, whereas adding tags also returns a
        /// result for each tag.
        /// </summary>
        [Transaction]
        public RemoveWishListTagCollectionResult RemoveWishListTagCollection(RemoveWishListTagCollectionParameter parameter) => HandlerFactory.GetHandler<IHandler<RemoveWishListTagCollectionParameter, RemoveWishListTagCollectionResult>>().Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveWishListTagCollectionResult());
    }
}

/*
 * Validates the requested count and writes it onto the VmiCount entity that GetVmiCount put on the
 * result. Building the response is left to CreateGetVmiCountResult.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiCountHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(UpdateVmiCount))]
    public sealed class UpdateVmiCount : HandlerBase<UpdateVmiCountParameter, UpdateVmiCountResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override UpdateVmiCountResult Execute(IUnitOfWork unitOfWork, UpdateVmiCountParameter parameter, UpdateVmiCountResult result)
        {
            // Zero is accepted, while any negative count such as -0.5 ends the chain with a
            // ValidationError before the entity is touched.
            if (parameter.Count < decimal.Zero)
            {
                return CreateErrorServiceResult(result, SubCode.ValidationError, MessageProvider.Current.Vmi_NegativeCount_BadRequest);
            }

            // result.VmiCount is non-null here because GetVmiCount ends the chain when no count
            // matches.
            result.VmiCount.Count = parameter.Count;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

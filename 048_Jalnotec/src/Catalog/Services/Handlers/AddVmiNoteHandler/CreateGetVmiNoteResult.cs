/*
 * Converts the VmiNote inserted by AddVmiNote (Order 700) into the response model through the
 * catalog pipeline and stores it as result.GetVmiNoteResult. A failed pipeline call ends the chain
 * with the pipeline's sub-code and message instead of forwarding.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiNoteHandler
{
    [DependencyName(nameof(CreateGetVmiNoteResult))]
    public sealed class CreateGetVmiNoteResult : HandlerBase<AddVmiNoteParameter, AddVmiNoteResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public CreateGetVmiNoteResult(ICatalogPipeline catalogPipeline) => this.catalogPipeline = catalogPipeline;

        public override int Order => 800;

        public override AddVmiNoteResult Execute(IUnitOfWork unitOfWork, AddVmiNoteParameter parameter, AddVmiNoteResult result)
        {
            // The note entity is passed to the parameter's constructor; this handler runs at Order
            // 800, so result.VmiNote has already been filled by AddVmiNote.
            var getVmiNoteResultResult = this.catalogPipeline.CreateGetVmiNoteResult(new CreateGetVmiNoteResultParameter(result.VmiNote));
            if (getVmiNoteResultResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVmiNoteResultResult.SubCode, getVmiNoteResultResult.Message);
            }

            result.GetVmiNoteResult = getVmiNoteResultResult.GetVmiNoteResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

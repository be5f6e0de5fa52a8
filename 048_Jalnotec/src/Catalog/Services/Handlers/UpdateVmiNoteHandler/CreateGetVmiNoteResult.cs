/*
 * Passes the VmiNote entity, which GetVmiNote found and UpdateVmiNote changed, to the catalog
 * pipeline. It stores the resulting response object on result.GetVmiNoteResult before handing on.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiNoteHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(CreateGetVmiNoteResult))]
    public sealed class CreateGetVmiNoteResult : HandlerBase<UpdateVmiNoteParameter, UpdateVmiNoteResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public CreateGetVmiNoteResult(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order
        {
            get
            {
                // 900 is the highest Order among these note handlers, after UpdateVmiNote's 800,
                // so the response carries the new text and IncludeOnOrder.
                return 900;
            }
        }

        public override UpdateVmiNoteResult Execute(IUnitOfWork unitOfWork, UpdateVmiNoteParameter parameter, UpdateVmiNoteResult result)
        {
            Pipelines.Results.CreateGetVmiNoteResultResult createGetVmiNoteResult = catalogPipeline.CreateGetVmiNoteResult(new CreateGetVmiNoteResultParameter(result.VmiNote));
            // A failing pipeline call passes its SubCode and Message onto the result and ends the
            // chain without calling NextHandler.
            if (createGetVmiNoteResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, createGetVmiNoteResult.SubCode, createGetVmiNoteResult.Message);
            }

            result.GetVmiNoteResult = createGetVmiNoteResult.GetVmiNoteResult;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

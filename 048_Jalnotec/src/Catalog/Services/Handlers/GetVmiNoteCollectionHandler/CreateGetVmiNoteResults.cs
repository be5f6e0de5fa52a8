/*
 * Converts each VMI note loaded by ExecuteQuery into a per-note result through the catalog
 * pipeline, appending the results to GetVmiNoteResults in the query's order, then passes on to the
 * next handler. The first failing pipeline call ends the chain with that call's sub-code and
 * message.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteCollectionHandler
{
    [DependencyName("CreateGetVmiNoteResults")]
    public sealed class CreateGetVmiNoteResults : HandlerBase<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>
    {
        private readonly ICatalogPipeline _catalogPipeline;

        public CreateGetVmiNoteResults(ICatalogPipeline catalogPipeline)
        {
            _catalogPipeline = catalogPipeline;
        }

        public override int Order
        {
            get
            {
                return 1200;
            }
        }

        public override GetVmiNoteCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiNoteCollectionParameter parameter, GetVmiNoteCollectionResult result)
        {
            // An empty VmiNotes list adds no entries and is not treated as an error here.
            foreach (var vmiNote in result.VmiNotes)
            {
                var pipelineResult = _catalogPipeline.CreateGetVmiNoteResult(new CreateGetVmiNoteResultParameter(vmiNote));
                if (pipelineResult.ResultCode != ResultCode.Success)
                {
                    // Entries already appended for earlier notes remain on the result, and
                    // NextHandler is not called.
                    return this.CreateErrorServiceResult(result, pipelineResult.SubCode, pipelineResult.Message);
                }
                result.GetVmiNoteResults.Add(pipelineResult.GetVmiNoteResult);
            }

           return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

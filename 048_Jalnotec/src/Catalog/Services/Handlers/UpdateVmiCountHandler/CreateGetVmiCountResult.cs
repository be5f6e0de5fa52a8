/*
 * Final handler of the count-update chain. It passes the VmiCount entity to the catalog pipeline,
 * which GetVmiCount located and UpdateVmiCount changed. It then stores the response object the
 * pipeline builds on result.GetVmiCountResult before handing on.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiCountHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(CreateGetVmiCountResult))]
    public sealed class CreateGetVmiCountResult : HandlerBase<UpdateVmiCountParameter, UpdateVmiCountResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public CreateGetVmiCountResult(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        /// <summary>
        /// 1000 is the highest Order among these count handlers, above UpdateVmiCount's 800, so the
        /// response reflects the new Count.
        /// </summary>
        public override int Order
        {
            get
            {
                return 1000;
            }
        }

        public override UpdateVmiCountResult Execute(IUnitOfWork unitOfWork, UpdateVmiCountParameter parameter, UpdateVmiCountResult result)
        {
            Pipelines.Results.CreateGetVmiCountResultResult createGetVmiCountResult = catalogPipeline.CreateGetVmiCountResult(new CreateGetVmiCountResultParameter(result.VmiCount));
            // On a non-success pipeline result, its SubCode and Message are copied onto the result
            // and NextHandler is never called, so the chain ends here.
            if (createGetVmiCountResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, createGetVmiCountResult.SubCode, createGetVmiCountResult.Message);
            }

            result.GetVmiCountResult = createGetVmiCountResult.GetVmiCountResult;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

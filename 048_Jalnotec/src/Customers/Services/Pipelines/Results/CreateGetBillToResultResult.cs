/*
 * Pipeline result carrying the GetBillToResult built by the customer pipeline's
 * CreateGetBillToResult method.
 */
namespace Jalnotec.Customers.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Customers.Services.Results;


    public class CreateGetBillToResultResult : PipeResultBase
    {
        #region Public Properties

        public GetBillToResult GetBillToResult { get; set; }

        #endregion
    }
}

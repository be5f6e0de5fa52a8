/*
 * Pipeline result carrying the GetShipToResult built by the customer pipeline's
 * CreateGetShipToResult method.
 */
namespace Jalnotec.Customers.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Customers.Services.Results;


    public class CreateGetShipToResultResult : PipeResultBase
    {
        #region Public Properties

        public GetShipToResult GetShipToResult { get; set; }

        #endregion
    }
}

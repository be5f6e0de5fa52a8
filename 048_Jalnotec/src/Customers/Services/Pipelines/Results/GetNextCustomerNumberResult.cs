/*
 * Pipeline result holding the customer number returned by GetNextCustomerNumber, as a string.
 */
namespace Jalnotec.Customers.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;


    public class GetNextCustomerNumberResult : PipeResultBase
    {
        #region Public Properties

        public string CustomerNumber { get; set; }

        #endregion
    }
}

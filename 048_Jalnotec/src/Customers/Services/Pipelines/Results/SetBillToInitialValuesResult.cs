/*
 * Empty result whose inherited status fields report only success or error.
 */
namespace Jalnotec.Customers.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;


    public class SetBillToInitialValuesResult : PipeResultBase
    {
    }
}

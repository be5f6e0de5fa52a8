namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using System.Data;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The cart with its lines, customers and related rows as a data set, as the ERP submit and the emails read it.
    /// </summary>
    public class GetCartDataSetResult : PipeResultBase
    {
        public DataSet DataSet { get; set; }
    }
}

namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using System.Data;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The line result built for one cart line; ConfigDataSet holds the line's configuration where it has one.
    /// </summary>
    public class CreateGetCartLineResultResult : PipeResultBase
    {
        public GetCartLineResult GetCartLineResult { get; set; }

        public DataSet ConfigDataSet { get; set; }
    }
}

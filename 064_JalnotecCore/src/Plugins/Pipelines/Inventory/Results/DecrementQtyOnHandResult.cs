/*
 * Pipe result declaring no members of its own beyond PipeResultBase.
 */
namespace Jalnotec.Core.Plugins.Pipelines.Inventory.Results
{
    public class DecrementQtyOnHandResult : PipeResultBase
    {
    }
}

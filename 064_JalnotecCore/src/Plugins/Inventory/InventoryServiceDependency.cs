/*
 * Names inventory service variants as string constants, which C# compiles into each caller.
 */
namespace Jalnotec.Core.Plugins.Inventory
{
    public static class InventoryServiceDependency
    {
        public const string Generic = "Generic";
        public const string V2Generic = "V2Generic";
        public const string RealTime = "RealTime";
    }
}

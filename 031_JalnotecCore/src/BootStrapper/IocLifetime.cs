/*
 * Lists three lifetime kinds: Singleton, Transient and SingletonPerRequest.
 */
namespace Jalnotec.Core.BootStrapper
{
    public enum IocLifetime
    {
        Singleton,

        Transient,

        SingletonPerRequest
    }
}

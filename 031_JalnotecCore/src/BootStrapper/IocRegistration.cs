using System;

namespace Jalnotec.Core.BootStrapper
{
    /// <summary>
    /// Holds one container mapping: the requested type, the type that implements it, an optional
    /// name and its lifetime.
    /// </summary>
    public class IocRegistration
    {
        public Type FromType { get; set; }


        public Type ToType { get; set; }


        public string Name { get; set; }


        public IocLifetime Lifetime { get; set; }

    }
}

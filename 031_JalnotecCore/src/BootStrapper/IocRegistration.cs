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

        /// <summary>
        /// The registration name under the name the other copy of this class gave it: the same
        /// value as Name.
        /// </summary>
        public string RegistrationName { get => this.Name; set => this.Name = value; }

        public IocLifetime Lifetime { get; set; }

    }
}

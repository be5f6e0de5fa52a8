/*
 * Describes one settable registration that maps one type to another, with a name and a lifetime
 * given as text.
 */
namespace Jalnotec.Core.BootStrapper
{
    using System;
    
    public interface IIocRegistration
    {
        Type FromType { get; set; }

        Type ToType { get; set; }

        string Name { get; set; }

        string Lifetime { get; set; }
    }
}

using System;

namespace Jalnotec.Data.Entities.Attributes
{
    /// <summary>
    /// Used to indicate to the NaturalKeyResolver that the specified property needs to resolve a natural key into its ID before saving in the database;
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NaturalKeyResolverSerializeAttribute : Attribute
    {
    }
}

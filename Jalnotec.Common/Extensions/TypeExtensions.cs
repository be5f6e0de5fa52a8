namespace Jalnotec.Common.Extensions
{
    using System;
    using System.Data.Entity.Core.Objects;

    public static class TypeExtensions
    {
        /// <summary>
        /// The entity type behind an Entity Framework proxy type; any other type is returned as
        /// it is.
        /// </summary>
        public static Type GetEntityType(this Type type)
        {
            return ObjectContext.GetObjectType(type);
        }

        /// <summary>
        /// The name of the entity type, the same for an entity and its proxy.
        /// </summary>
        public static string GetObjectType(this Type type)
        {
            return type.GetEntityType().Name;
        }

        /// <summary>
        /// True when type derives from a closed form of the open generic type, e.g.
        /// CustomerMap : EntityTypeConfiguration&lt;Customer&gt; for EntityTypeConfiguration&lt;&gt;.
        /// </summary>
        public static bool IsSubclassOfRawGeneric(this Type type, Type genericType)
        {
            for (var current = type.BaseType; current != null; current = current.BaseType)
            {
                if (current.IsGenericType && current.GetGenericTypeDefinition() == genericType)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

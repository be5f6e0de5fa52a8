/*
 * Tests one archivable entity by compiling its own Archived() expression and running it on that
 * entity.
 */
namespace Jalnotec.Data.Extensions
{
    using Jalnotec.Data.Interfaces;

    public static class EntityBaseExtensions
    {
        public static bool IsArchived<T>(this T entity)
            where T : IArchivable<T>
        {
            var archivedFunc = entity.Archived().Compile();
            return archivedFunc(entity);
        }
    }
}

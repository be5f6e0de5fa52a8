using System;
using System.Linq;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Services.CopyServices
{
    /// <summary>
    /// Copies an entity's own values (numbers, text, dates, ids of what it points at) to a new
    /// entity with a new Id; related entities and collections are not copied, so a copy service
    /// for the type copies those itself. The copy is not added to any repository.
    /// </summary>
    public class EntityBaseCopyService<T> : ICopyService<T>
        where T : EntityBase, new()
    {
        public virtual T Copy(T entity)
        {
            var copy = new T();
            var properties = typeof(T).GetProperties().Where(o => o.CanRead && o.CanWrite && o.GetIndexParameters().Length == 0
                && (o.PropertyType.IsValueType || o.PropertyType == typeof(string)));
            foreach (var property in properties)
            {
                property.SetValue(copy, property.GetValue(entity));
            }

            copy.Id = Guid.NewGuid();
            return copy;
        }
    }
}

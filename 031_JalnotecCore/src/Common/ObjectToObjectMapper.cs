/*
 * Implements the mapper as a thin pass-through to AutoMapper's static Mapper, so the needed
 * mappings must already be configured there before either method is called.
 */
using Jalnotec.Core.Common.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Common
{
    public class ObjectToObjectMapper : IObjectToObjectMapper, ISingletonLifetime
    {
        public TTo Map<TFrom, TTo>(TFrom source) where TFrom : class
        {
            return AutoMapper.Mapper.Map<TFrom, TTo>(source);
        }

        public TTo Map<TFrom, TTo>(TFrom source, TTo destination) where TFrom : class
        {
            // The existing destination is handed to AutoMapper, and its return value is passed
            // back unchanged.
            return AutoMapper.Mapper.Map<TFrom, TTo>(source, destination);
        }
    }
}

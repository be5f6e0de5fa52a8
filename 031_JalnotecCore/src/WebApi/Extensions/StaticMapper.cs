namespace Jalnotec.Core.WebApi.Extensions
{
    using AutoMapper;
    using AutoMapper.Configuration;

    /// <summary>
    /// The mapper startup tasks call a static CreateMap, which AutoMapper's static API no longer
    /// has. They name this class as Mapper: each map is added to one shared configuration, and
    /// Apply (at the end of each task) builds AutoMapper's static mapper from all maps so far,
    /// which IObjectToObjectMapper then uses. The AutoMapper profiles of this assembly (such as the
    /// website and address field profiles), which nothing else loads, are added with the first map.
    /// </summary>
    public static class StaticMapper
    {
        private static readonly MapperConfigurationExpression Configuration = new MapperConfigurationExpression();

        static StaticMapper()
        {
            Configuration.AddProfiles(typeof(StaticMapper).Assembly);
        }

        public static IMappingExpression<TSource, TDestination> CreateMap<TSource, TDestination>()
        {
            lock (Configuration)
            {
                return Configuration.CreateMap<TSource, TDestination>();
            }
        }

        public static void Apply()
        {
            lock (Configuration)
            {
                Mapper.Reset();
                Mapper.Initialize(Configuration);
            }
        }
    }
}

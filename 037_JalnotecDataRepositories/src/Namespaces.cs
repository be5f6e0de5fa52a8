// Namespaces that files of the parts import but take no type from. They are declared here so
// those using directives resolve.
namespace Jalnotec.Data.Repositories.DbDefinitionExtensions { }
namespace Jalnotec.Data.Repositories.Enums { }
namespace Jalnotec.Data.Repositories.Extensions { }
namespace Jalnotec.Data.Repositories.Filters { }
namespace Jalnotec.Data.Repositories.Generics { }
namespace Jalnotec.Data.Repositories.Interfaces.Aggregations { }
namespace Jalnotec.Data.Repositories.Pagination.Interfaces.Caching { }
namespace Jalnotec.Data.Repositories.SaveHandlers { }
namespace Jalnotec.Data.Repositories.StandardEntities { }

// Namespaces that files of the parts import but take no type from. They are declared here so
// those using directives resolve.
namespace Jalnotec.Data.Providers.Data { }
namespace Jalnotec.Data.Providers.Databases { }
namespace Jalnotec.Data.Providers.EntityDefinition { }
namespace Jalnotec.Data.Providers.EntityFramework.Extensions { }
namespace Jalnotec.Data.Providers.QueryExtenders { }

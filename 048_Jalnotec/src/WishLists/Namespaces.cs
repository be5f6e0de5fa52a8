// Namespaces that the wish list files import but take no type from, declared so those using
// directives resolve.
namespace Jalnotec.Catalog.Extensions { }
namespace Jalnotec.Core.WebApi.MapperExtensions { }
namespace Jalnotec.WishLists.Providers { }

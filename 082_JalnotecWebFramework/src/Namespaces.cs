// Namespaces that files of the parts import but take no type from. They are declared here so
// those using directives resolve.
namespace Jalnotec.WebFramework.Content.Security { }
namespace Jalnotec.WebFramework.TypeExtensionMethods { }

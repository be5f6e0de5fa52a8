// Namespaces that files of the parts import but take no type from. They are declared here so
// those using directives resolve.
namespace Jalnotec.ContentLibrary.Attributes { }
namespace Jalnotec.ContentLibrary.ContentFiltering { }
namespace Jalnotec.ContentLibrary.CreatorOperations { }
namespace Jalnotec.ContentLibrary.Versioning.Enums { }

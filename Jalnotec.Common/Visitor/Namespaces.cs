// One generated view imports this namespace but takes no type from it; it is declared so that
// using directive resolves.
namespace Jalnotec.Common.Visitor { }

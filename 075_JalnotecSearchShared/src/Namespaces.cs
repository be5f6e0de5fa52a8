// Namespaces that the search files import and take nothing from.
namespace Jalnotec.Search.Shared.Utilities
{
}

namespace Jalnotec.Search.Shared.Fields
{
}

namespace Jalnotec.Search.Shared.Model.QueryDsl
{
}

namespace Jalnotec.Search.Shared.DocumentTypes.Registered.Query
{
}
namespace Jalnotec.Search.Shared.Index
{
}

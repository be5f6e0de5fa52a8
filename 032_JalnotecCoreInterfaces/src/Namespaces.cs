// Namespaces that files of the other parts import and that hold no type of this build: they
// stand here so that those imports resolve.
namespace Jalnotec.Core.Interfaces.Caching
{
}

namespace Jalnotec.Core.Interfaces.Controllers
{
}

namespace Jalnotec.Core.Interfaces.Data.DynamicLinq
{
}

namespace Jalnotec.Core.Interfaces.Extensions
{
}

namespace Jalnotec.Core.Interfaces.MultiTenant
{
}

namespace Jalnotec.Core.Interfaces.Plugins.Cart
{
}

namespace Jalnotec.Core.Interfaces.Plugins.Carts
{
}

namespace Jalnotec.Core.Interfaces.Plugins.CurrencyConversion
{
}

namespace Jalnotec.Core.Interfaces.Plugins.Membership
{
}

namespace Jalnotec.Core.Interfaces.Plugins.PaymentGateway
{
}

namespace Jalnotec.Core.Interfaces.Plugins.Pipelines
{
}

namespace Jalnotec.Core.Interfaces.Plugins.Search
{
}

namespace Jalnotec.Core.Interfaces.Plugins.Serialization
{
}

namespace Jalnotec.Core.Interfaces.Plugins.Utilities
{
}

namespace Jalnotec.Core.Interfaces.Security
{
}

namespace Jalnotec.Core.Interfaces.Utilities
{
}

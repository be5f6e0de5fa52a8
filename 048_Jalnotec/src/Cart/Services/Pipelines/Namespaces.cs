// Namespaces that the order history pipes and the order settings import but take no type from.
namespace Jalnotec.Cart.Services.Pipelines.Common { }
namespace Jalnotec.Core.Plugins.SystemSetting { }

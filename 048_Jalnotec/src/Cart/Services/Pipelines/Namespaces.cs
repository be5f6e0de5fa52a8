// A namespace that the order history pipes import but take no type from.
namespace Jalnotec.Cart.Services.Pipelines.Common { }

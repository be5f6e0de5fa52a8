// The OrderManagement settings groups (064) import this namespace but use none of its types;
// declaring it lets their using directives resolve.
namespace Jalnotec.Common.Data
{
}

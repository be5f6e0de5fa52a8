// The precompiled views (079) import this namespace but use none of its types; declaring it lets
// their using directives resolve.
namespace Jalnotec.Common.Constants
{
}

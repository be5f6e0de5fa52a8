/*
 * Adds no members; it only names a ParameterBase with a Properties dictionary.
 */
namespace Jalnotec.Core.Services
{
    public class GetSettingsParameter : ParameterBase
    {
    }
}

/*
 * Parameter type with no members of its own; everything it carries comes from ParameterBase.
 */
namespace Jalnotec.Core.Services
{
    public class GetSettingsParameter : ParameterBase
    {
    }
}

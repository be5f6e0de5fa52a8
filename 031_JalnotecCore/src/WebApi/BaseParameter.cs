namespace Jalnotec.Core.WebApi
{
    // inheriting this is optional. It just makes it obvious that a class is a webapi parameter.
    public abstract class BaseParameter
    {
    }
}

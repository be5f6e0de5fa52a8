namespace Jalnotec.Search.Shared.Field.Property
{
    using System.Collections.Generic;

    /// <summary>
    /// Property values that should be indexed.
    /// </summary>
    public class Properties : Dictionary<string, IProperty>
    {
    }
}

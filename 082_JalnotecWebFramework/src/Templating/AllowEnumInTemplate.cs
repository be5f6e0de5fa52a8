namespace Jalnotec.WebFramework.Templating
{
    /// <summary>
    /// A marker attribute limited to enums, which carries no data.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Enum)]
    public class AllowEnumInTemplate : System.Attribute
    {
        public AllowEnumInTemplate()
        {

        }
    }
}

namespace Jalnotec.WebFramework.Theming
{
    using Data.Entities;

    /// <summary>
    /// Names the start and end of the HTML head and of the body.
    /// </summary>
    public enum LayoutSection
    {
        HeadStart,
        HeadEnd,
        BodyStart,
        BodyEnd
    }
}

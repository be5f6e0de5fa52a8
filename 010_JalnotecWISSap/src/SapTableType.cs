/*
 * Kinds of RFC data container a parsed field targets.
 */
namespace Jalnotec.WIS.Sap
{
    public enum SapTableType
    {
        Function,
        Structure,
        Table
    }
}

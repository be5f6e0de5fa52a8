/*
 * Session modes with fixed values 0 to 5; Unknown sits between Cancel and Load.
 */
namespace Jalnotec.Data.Entities
{
    public enum PunchOutSessionMode
    {
        Edit = 0,
        Create = 1,
        Inspect = 2,
        Cancel = 3,
        Unknown = 4,
        Load = 5,
    }
}

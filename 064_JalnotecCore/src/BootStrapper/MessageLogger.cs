/*
 * The callback shape for logging a message tagged with a type string.
 */
namespace Jalnotec.Core.BootStrapper
{
    public delegate void MessageLogger(string type, string message);
}

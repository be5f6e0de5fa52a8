/*
 * Lists handling calculation choices: none, a fixed amount, or a percent.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Shipping
{
    public enum HandlingCalculationType
    {
        None = 0,
        Amount = 1,
        Percent = 2,
    }
}

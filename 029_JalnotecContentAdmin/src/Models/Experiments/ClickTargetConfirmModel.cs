/*
 * Holds one IsLast flag for a click-target confirmation.
 */
namespace Jalnotec.ContentAdmin.Models.Experiments
{
    public class ClickTargetConfirmModel
    {
        public bool IsLast { get; set; }
    }
}

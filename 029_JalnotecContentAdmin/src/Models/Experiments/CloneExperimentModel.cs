/*
 * Adds a clone-messaging flag to the basic key and name.
 */
namespace Jalnotec.ContentAdmin.Models.Experiments
{
    public class CloneExperimentModel : ExperimentVariantBasicModel
    {
        public bool UseCloneMessaging { get; set; }
    }
}

/*
 * Carries a title and a message for showing an experiment error.
 */
namespace Jalnotec.ContentAdmin.Models.Experiments
{
    public class ExperimentErrorModel
    {
        public string Title { get; set; }

        public string Message { get; set; }
    }
}

using System.CodeDom.Compiler;

namespace Jalnotec.RatingService.FedEx.FedExRateService
{
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void getRatesCompletedEventHandler(object sender, getRatesCompletedEventArgs e);
}

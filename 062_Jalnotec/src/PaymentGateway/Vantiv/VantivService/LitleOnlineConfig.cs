/*
 * Plain holder for the endpoint, credentials, merchant id and report group that GetClient copies
 * from VantivSettings into each new LitleOnlineClient.
 */
namespace Jalnotec.PaymentGateway.Vantiv.VantivService
{
    public class LitleOnlineConfig
    {
        public string Url
        {
            get; set;
        }

        public string Username
        {
            get; set;
        }

        public string Password
        {
            get; set;
        }

        public string MerchantId 
        { 
            get; set; 
        }

        public string ReportGroup 
        { 
            get; set; 
        }
    }
}

/*
 * Flat carrier for a 3-D Secure authentication step: a transaction Guid, iframe markup with
 * challenge and hidden flags, a rejection flag, and strings for authentication token, version,
 * ECI, message id and transaction status.
 */
using System;

namespace Jalnotec.Core.Plugins.PaymentGateway.Dtos
{
    public class ThreeDsDto
    {
        public Guid   DsTransId              { get; set; }
        public bool   IframeIsChallenge      { get; set; }
        public bool   IframeIsHidden         { get; set; }
        public bool   Rejected               { get; set; }
        public string AcsEci                 { get; set; }
        public string AuthenticationToken    { get; set; }
        public string AuthenticationVersion  { get; set; }
        public string Iframe                 { get; set; }
        public string MessageId              { get; set; }
        public string TransStatus            { get; set; }
    }
}

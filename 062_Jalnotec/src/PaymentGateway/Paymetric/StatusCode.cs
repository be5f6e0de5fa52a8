/*
 * Lists Paymetric transaction status codes, each with a Description attribute holding readable
 * text. Zero and positive values run from receipt through authorization, staging and settlement to
 * completion, void or balance inquiry; negative values mark failures, aborts and errors.
 */
namespace Jalnotec.PaymentGateway.Paymetric
{
    using System.ComponentModel;
    
    /// <summary>
    /// The hundreds place groups codes by stage: 1xx authorization, 2xx staging or capture, 3xx
    /// settlement, 4xx settlement complete, 5xx void, 6xx balance inquiry, and negative codes
    /// follow the same groups.
    /// </summary>
    public enum StatusCode
    {
        [Description("Received request")]
        TsReceived = 0,

        [Description("Authorized")]
        TsAuthorized = 100, // 0x00000064

        [Description("Authorized and acknowledged")]
        TsAuthorizedAndAcknowledged = 101, // 0x00000065

        [Description("Authorized Sale")]
        TsAuthorizedSale = 110, // 0x0000006E

        [Description("Staged/Capture batch complete")]
        TsStaged = 200, // 0x000000C8

        [Description("Ready for settlement submission")]
        TsInProgressSubmit = 210, // 0x000000D2

        [Description("Submitted for settlement")]
        TsInProgress = 300, // 0x0000012C

        [Description("Ready for complete settlement")]
        TsCompleteSubmit = 310, // 0x00000136

        [Description("Response received. Processor has acknowledged settlement file was received and transactions are pending receipt of final reconciliation file. Only applicable if you have implemented XiRecon with Processor Reporting.Check the Processor(Cartridge) section to see if Page 104 XiPay Web Service Integration Guide © 2018 Paymetric, Inc. Value Property Description supported for your Processor.")]
        TsResponseReceived = 350, // 0x0000015E

        [Description("Settlement complete")]
        TsComplete = 400, // 0x00000190

        [Description("Previously settled")]
        TsPreviouslySettled = 401, // 0x00000191

        [Description("Voided")]
        TsVoided = 500, // 0x000001F4

        [Description("Balance Inquiry completed by processor")]
        TsBalanceInquiryComplete = 600, // 0x00000258

        /// <summary>
        /// The hex comments give negatives in 32-bit two's complement, so -1 shows as 0xFFFFFFFF
        /// and -100 as 0xFFFFFF9C.
        /// </summary>
        [Description("Failed")]
        TsFailed = -1, // 0xFFFFFFFF

        [Description("Aborted")]
        TsAborted = -2, // 0xFFFFFFFE

        [Description("Failed to detokenize card number. This status indicates a bad token was sent.")]
        TsDetokenizationFailed = -50, // 0xFFFFFFCE

        /// <summary>
        /// Within a negative group, the x00 code means cartridge data validation failed, x01 means
        /// the processor failed it and x11 means resubmitted; for authorization that is -100, -101
        /// and -111.
        /// </summary>
        [Description("Authorization Error. Did not pass cartridge data validation.")]
        TsAuthError = -100, // 0xFFFFFF9C

        [Description("Authorization Failed. Failed by the processor.")]
        TsAuthFailed = -101, // 0xFFFFFF9B

        [Description("Error: Resubmitted for authorization")]
        TsAuthResubmit = -111, // 0xFFFFFF91

        [Description("Capture error. Did not pass cartridge data validation.")]
        TsCaptError = -200, // 0xFFFFFF38

        [Description("Capture failed. Failed by the processor.")]
        TsCaptFailed = -201, // 0xFFFFFF37

        [Description("Error: Resubmitted for capture")]
        TsCaptResubmit = -211, // 0xFFFFFF2D

        [Description("Settlement error. Did not pass cartridge data validation.")]
        TsSettError = -300, // 0xFFFFFED4

        [Description("Settlement failed. Page 105 XiPay Web Service Integration Guide © 2018 Paymetric, Inc. Value Property Description Failed by the processor.")]
        TsSettFailed = -301, // 0xFFFFFED3

        /// <summary>
        /// Differs from TsPreviouslySettled (401): that one counts as settled, while this one is an
        /// error code.
        /// </summary>
        [Description("Error: Previously settled")]
        TsSettPreviouslySettled = -302, // 0xFFFFFED2

        [Description("Error: Resubmitted for settlement")]
        TsSettResubmit = -311, // 0xFFFFFEC9

        [Description("Complete settlement error. Did not pass cartridge data validation.")]
        TsSettCompleteError = -400, // 0xFFFFFE70

        [Description("Void error. Did not pass cartridge data validation.")]
        TsVoidError = -500, // 0xFFFFFE0C

        [Description("Void failed. Failed by the processor.")]
        TsVoidFailed = -501, // 0xFFFFFE0B

        [Description("Error performing balance inquiry. Did not pass cartridge data validation.")]
        TsBalanceInquiryError = -600, // 0xFFFFFDA8

        [Description(" Balance inquiry failed. Failed by the processor.")]
        TsBalanceInquiryFailed = -601, // 0xFFFFFDA7
    }
}

/*
 * Holds one allowance or charge on an invoice line. The indicator, reason code and multiplier are
 * strings, the amount is nested in LineallowancechargeAmount and the base is nested in Baseamount.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Lineallowancecharge
    {
        /// <summary>
        /// The ID key repeats the LineAllowanceCharge segment, so incoming JSON must use this exact
        /// long name for the ID to be read.
        /// </summary>
        [JsonProperty("InvoiceLine.LineAllowanceCharge.LineAllowanceCharge.LineAllowanceID")]
        public string InvoiceLineLineAllowanceChargeLineAllowanceChargeLineAllowanceID { get; set; }
        [JsonProperty("LineAllowanceCharge.ChargeIndicator")]
        public string LineAllowanceChargeChargeIndicator { get; set; }
        [JsonProperty("LineAllowanceCharge.AllowanceChargeReasonCode")]
        public string LineAllowanceChargeAllowanceChargeReasonCode { get; set; }
        [JsonProperty("LineAllowanceCharge.MultiplierFactorNumeric")]
        public string LineAllowanceChargeMultiplierFactorNumeric { get; set; }
        [JsonProperty("LineAllowanceCharge.Amount")]
        public LineallowancechargeAmount LineAllowanceChargeAmount { get; set; }
        /// <summary>
        /// BaseAmount has no attribute, so its key is the property name itself.
        /// </summary>
        public Baseamount BaseAmount { get; set; }
    }
}

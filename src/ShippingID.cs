/*
 * Holds a shipping location ID: a scheme, identifier and refund claim under dotted keys. The last
 * two properties have no attribute and are keyed by their names as spelled.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class ShippingID
    {
        [JsonProperty("Shipping.SchemeID")]
        public string ShippingSchemeID { get; set; }
        [JsonProperty("Shipping.ShippingIdentifier")]
        public string ShippingShippingIdentifier { get; set; }
        [JsonProperty("Shipping.RefundClaim")]
        public string ShippingRefundClaim { get; set; }
        public string ShippingForiegnCurrency { get; set; }
        public string ShipingExportDuty { get; set; }
    }
}

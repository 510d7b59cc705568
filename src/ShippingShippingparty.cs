/*
 * Holds the shipping party name and identifiers. The name key uses the Shipping prefix, while the
 * identifier and trade name keys use ShippingParty.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class ShippingShippingparty
    {
        [JsonProperty("Shipping.PartyName")]
        public string ShippingPartyName { get; set; }
        [JsonProperty("ShippingParty.Identifier")]
        public string ShippingPartyIdentifier { get; set; }
        [JsonProperty("ShippingParty.TradeName")]
        public string ShippingPartyTradeName { get; set; }
    }
}

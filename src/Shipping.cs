/*
 * Holds the shipping block: a date kept as a string plus nested location and party objects under
 * dotted keys, in the same layout as Delivery.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Shipping
    {
        [JsonProperty("Shipping.ActualShippingDate")]
        public string ShippingActualShippingDate { get; set; }
        [JsonProperty("Shipping.ShippingLocation")]
        public ShippingShippinglocation ShippingShippingLocation { get; set; }
        [JsonProperty("Shipping.ShippingParty")]
        public ShippingShippingparty ShippingShippingParty { get; set; }
    }
}

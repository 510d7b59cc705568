/*
 * Holds the shipping country code under one dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class ShippingCountry
    {
        [JsonProperty("Shipping.IdentificationCode")]
        public string ShippingIdentificationCode { get; set; }
    }
}

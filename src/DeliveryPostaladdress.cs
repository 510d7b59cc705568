/*
 * Holds a delivery postal address under dotted keys. Unlike the despatch and shipping addresses,
 * it has no building, plot or state fields, and its country is a nested DeliveryCountry object.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class DeliveryPostaladdress
    {
        [JsonProperty("Delivery.StreetName")]
        public string DeliveryStreetName { get; set; }
        [JsonProperty("Delivery.AdditionalStreetName")]
        public string DeliveryAdditionalStreetName { get; set; }
        [JsonProperty("Delivery.CityName")]
        public string DeliveryCityName { get; set; }
        [JsonProperty("Delivery.PostalZone")]
        public string DeliveryPostalZone { get; set; }
        [JsonProperty("Delivery.Country")]
        public DeliveryCountry DeliveryCountry { get; set; }
    }
}

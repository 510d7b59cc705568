/*
 * Holds the delivery country code under one dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class DeliveryCountry
    {
        [JsonProperty("Delivery.IdentificationCode")]
        public string DeliveryIdentificationCode { get; set; }
    }
}

/*
 * Wraps the delivery party name under a single dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class DeliveryDeliveryparty
    {
        [JsonProperty("Delivery.PartyName")]
        public string DeliveryPartyName { get; set; }
    }
}

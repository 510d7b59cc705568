/*
 * Holds the delivery block: a date kept as a string plus nested location and party objects, each
 * under its own dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Delivery
    {
        [JsonProperty("Delivery.ActualDeliveryDate")]
        public string DeliveryActualDeliveryDate { get; set; }
        [JsonProperty("Delivery.DeliveryLocation")]
        public DeliveryDeliverylocation DeliveryDeliveryLocation { get; set; }
        [JsonProperty("Delivery.DeliveryParty")]
        public DeliveryDeliveryparty DeliveryDeliveryParty { get; set; }
    }
}

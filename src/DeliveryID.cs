/*
 * Holds a delivery location ID: a scheme code and the identifier itself, both under dotted keys.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class DeliveryID
    {
        [JsonProperty("Delivery.schemeID")]
        public string DeliveryschemeID { get; set; }
        [JsonProperty("Delivery.DeliveryIdentifier")]
        public string DeliveryDeliveryIdentifier { get; set; }
    }
}

/*
 * Holds a delivery location: a name plus a nested DeliveryID and DeliveryPostaladdress, which link
 * those classes into Delivery.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class DeliveryDeliverylocation
    {
        [JsonProperty("Delivery.Name")]
        public string DeliveryName { get; set; }
        [JsonProperty("Delivery.ID")]
        public DeliveryID DeliveryID { get; set; }
        [JsonProperty("Delivery.PostalAddress")]
        public DeliveryPostaladdress DeliveryPostalAddress { get; set; }
    }
}

/*
 * Holds a shipping location: a nested ShippingID and ShippingPostaladdress, which link those
 * classes into Shipping.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class ShippingShippinglocation
    {
        [JsonProperty("Shipping.ID")]
        public ShippingID ShippingID { get; set; }
        [JsonProperty("Shipping.PostalAddress")]
        public ShippingPostaladdress ShippingPostalAddress { get; set; }
    }
}

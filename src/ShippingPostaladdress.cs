/*
 * Holds a shipping postal address with the same fields as Despatchaddress except the name, each
 * under a Shipping-prefixed dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class ShippingPostaladdress
    {
        [JsonProperty("Shipping.BuildingNumber")]
        public string ShippingBuildingNumber { get; set; }
        [JsonProperty("Shipping.PlotDetails")]
        public string ShippingPlotDetails { get; set; }
        [JsonProperty("Shipping.StreetName")]
        public string ShippingStreetName { get; set; }
        [JsonProperty("Shipping.AdditionalStreetName")]
        public string ShippingAdditionalStreetName { get; set; }
        [JsonProperty("Shipping.CityName")]
        public string ShippingCityName { get; set; }
        [JsonProperty("Shipping.StateName")]
        public string ShippingStateName { get; set; }
        [JsonProperty("Shipping.StateCode")]
        public string ShippingStateCode { get; set; }
        [JsonProperty("Shipping.PostalZone")]
        public string ShippingPostalZone { get; set; }
        /// <summary>
        /// The country arrives as a nested object holding the code, so a flat code string at this
        /// key cannot be converted into ShippingCountry.
        /// </summary>
        [JsonProperty("Shipping.Country")]
        public ShippingCountry ShippingCountry { get; set; }
    }
}

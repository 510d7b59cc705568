/*
 * Holds a despatch address as ten dotted keys, including a name, building number, plot details and
 * a state name and code. The country is nested in DespatchaddressCountry, whose code key repeats
 * the DespatchAddress prefix.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class Despatchaddress
    {
        [JsonProperty("DespatchAddress.Name")]
        public string DespatchAddressName { get; set; }
        [JsonProperty("DespatchAddress.BuildingNumber")]
        public string DespatchAddressBuildingNumber { get; set; }
        [JsonProperty("DespatchAddress.PlotDetails")]
        public string DespatchAddressPlotDetails { get; set; }
        [JsonProperty("DespatchAddress.StreetName")]
        public string DespatchAddressStreetName { get; set; }
        [JsonProperty("DespatchAddress.AdditionalStreetName")]
        public string DespatchAddressAdditionalStreetName { get; set; }
        [JsonProperty("DespatchAddress.CityName")]
        public string DespatchAddressCityName { get; set; }
        /// <summary>
        /// State name and code are two independent strings, and nothing in this class ties one to
        /// the other.
        /// </summary>
        [JsonProperty("DespatchAddress.StateName")]
        public string DespatchAddressStateName { get; set; }
        [JsonProperty("DespatchAddress.StateCode")]
        public string DespatchAddressStateCode { get; set; }
        [JsonProperty("DespatchAddress.PostalZone")]
        public string DespatchAddressPostalZone { get; set; }
        /// <summary>
        /// The JSON value at this key must be an object holding the code; a bare string cannot be
        /// converted into DespatchaddressCountry.
        /// </summary>
        [JsonProperty("DespatchAddress.Country")]
        public DespatchaddressCountry DespatchAddressCountry { get; set; }
    }
}

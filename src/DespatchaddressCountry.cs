/*
 * Holds the despatch country code under one dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class DespatchaddressCountry
    {
        [JsonProperty("DespatchAddress.IdentificationCode")]
        public string DespatchAddressIdentificationCode { get; set; }
    }
}

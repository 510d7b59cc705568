/*
 * Holds the supplier postal address as flat dotted JSON keys. The country is not a string: it is
 * held one level down in an AccountingsupplierpartyCountry object.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AccountingsupplierpartyPostaladdress
    {
        [JsonProperty("AccountingSupplierParty.StreetName")]
        public string AccountingSupplierPartyStreetName { get; set; }
        [JsonProperty("AccountingSupplierParty.AdditionalStreetName")]
        public string AccountingSupplierPartyAdditionalStreetName { get; set; }
        [JsonProperty("AccountingSupplierParty.CityName")]
        public string AccountingSupplierPartyCityName { get; set; }
        [JsonProperty("AccountingSupplierParty.CitySubdivisionName")]
        public string AccountingSupplierPartyCitySubdivisionName { get; set; }
        [JsonProperty("AccountingSupplierParty.PostalZone")]
        public string AccountingSupplierPartyPostalZone { get; set; }
        /// <summary>
        /// The JSON value at this key must be an object holding the IdentificationCode key; a bare
        /// code string cannot be converted into AccountingsupplierpartyCountry.
        /// </summary>
        [JsonProperty("AccountingSupplierParty.Country")]
        public AccountingsupplierpartyCountry AccountingSupplierPartyCountry { get; set; }
    }
}

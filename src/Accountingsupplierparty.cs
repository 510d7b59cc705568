/*
 * Holds the seller party of the invoice request body. Json.NET writes each property under the
 * dotted key in its JsonProperty attribute, so the nested objects appear in the JSON as
 * "AccountingSupplierParty.PostalAddress" and so on, not under the C# property names.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    /// <summary>
    /// Seller party. Each nested object sits under its own dotted "AccountingSupplierParty." key.
    /// </summary>
    public class Accountingsupplierparty
    {
        [JsonProperty("AccountingSupplierParty.SellerCode")]
        public string AccountingSupplierPartySellerCode { get; set; }
        [JsonProperty("AccountingSupplierParty.EndpointID")]
        public AccountingSupplierPartyEndpointID AccountingSupplierPartyEndpointID { get; set; }
        [JsonProperty("AccountingSupplierParty.PartyIdentification")]
        public AccountingSupplierPartyPartyIdentification AccountingSupplierPartyPartyIdentification { get; set; }
        [JsonProperty("AccountingSupplierParty.PartyName")]
        public AccountingSupplierPartyPartyName AccountingSupplierPartyPartyName { get; set; }
        [JsonProperty("AccountingSupplierParty.PostalAddress")]
        public AccountingsupplierpartyPostaladdress AccountingSupplierPartyPostalAddress { get; set; }
        [JsonProperty("AccountingSupplierParty.TaxScheme")]
        public AccountingsupplierpartyTaxscheme AccountingSupplierPartyTaxScheme { get; set; }
        [JsonProperty("AccountingSupplierParty.PartyLegalEntity")]
        public AccountingsupplierpartyPartylegalentity AccountingSupplierPartyPartyLegalEntity { get; set; }
        [JsonProperty("AccountingSupplierParty.Contact")]
        public AccountingsupplierpartyContact AccountingSupplierPartyContact { get; set; }
    }
}

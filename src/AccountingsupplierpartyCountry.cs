/*
 * Holds the supplier country code, which AccountingsupplierpartyPostaladdress nests under its
 * Country key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AccountingsupplierpartyCountry
    {
        [JsonProperty("AccountingSupplierParty.IdentificationCode")]
        public string AccountingSupplierPartyIdentificationCode { get; set; }
    }
}

/*
 * Holds supplier tax identifiers: one keyed by its property name, the other by a dotted key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AccountingsupplierpartyTaxscheme
    {
        public string SellerTaxidentifier { get; set; }
        [JsonProperty("AccountingSupplierParty.ID")]
        public string AccountingSupplierPartyID { get; set; }
    }
}

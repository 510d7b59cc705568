/*
 * Wraps the supplier name under one flat dotted JSON key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AccountingSupplierPartyPartyName
    {
        [JsonProperty("AccountingSupplierParty.Name")]
        public string AccountingSupplierPartyName { get; set; }
    }
}

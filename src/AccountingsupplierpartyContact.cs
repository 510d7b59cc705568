/*
 * Holds supplier contact fields under flat dotted keys. The name key is the same string
 * AccountingSupplierPartyPartyName uses, so both classes read one value from the same JSON object.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AccountingsupplierpartyContact
    {
        [JsonProperty("AccountingSupplierParty.Name")]
        public string AccountingSupplierPartyName { get; set; }
        [JsonProperty("AccountingSupplierParty.Telephone")]
        public string AccountingSupplierPartyTelephone { get; set; }
        [JsonProperty("AccountingSupplierParty.EmailID")]
        public string AccountingSupplierPartyEmailID { get; set; }
    }
}

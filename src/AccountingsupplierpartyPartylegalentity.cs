/*
 * Holds the supplier legal name and company ID. The ID uses the same "AccountingSupplierParty.ID"
 * key string as the identification and tax scheme classes.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AccountingsupplierpartyPartylegalentity
    {
        [JsonProperty("AccountingSupplierParty.RegistrationName")]
        public string AccountingSupplierPartyRegistrationName { get; set; }
        [JsonProperty("AccountingSupplierParty.ID")]
        public string AccountingSupplierPartyCompanyID { get; set; }
    }
}

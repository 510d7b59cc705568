using Newtonsoft.Json;

namespace ObtaTo
{
    /// <summary>
    /// Seller electronic address together with its scheme.
    /// </summary>
    public class AccountingSupplierPartyEndpointID
    {
        [JsonProperty("AccountingSupplierParty.schemeID")]
        public string AccountingSupplierPartyschemeID { get; set; }
        [JsonProperty("AccountingSupplierParty.SellerElectronicAddress")]
        public string AccountingSupplierPartySellerElectronicAddress { get; set; }
    }
}

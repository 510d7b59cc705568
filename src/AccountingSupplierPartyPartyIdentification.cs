/*
 * Carries seller identification values for JSON through Newtonsoft.Json. The first two properties
 * map to flat dotted key names. The Seller* properties have no attribute, so each one's JSON key
 * is its property name as spelled, and renaming one changes the key.
 */
using Newtonsoft.Json;

namespace ObtaTo
{
    public class AccountingSupplierPartyPartyIdentification
    {
        [JsonProperty("AccountingSupplierParty.ID")]
        public string AccountingSupplierPartyID { get; set; }
        [JsonProperty("AccountingSupplierParty.IdentifierType")]
        public string AccountingSupplierPartyIdentifierType { get; set; }
        public string Selleridentifier { get; set; }
        public string SellerSchemeidentifier { get; set; }
        public string SellerLegalSchemeIdentifier { get; set; }
        public string SellerLegalRegistrationType { get; set; }
        public string SellerCommercialorTradelicense { get; set; }
        public string SellerEmiratesID { get; set; }
        public string SellerPassport { get; set; }
        public string SellerCabinetDecision { get; set; }
        public string SellerAuthorityname { get; set; }
        public string SellerPassportIssuingCountrycode { get; set; }
    }
}

/*
 * Describes the seller tax representative across the three classes below: a name, a nested postal
 * address, and a nested VAT identifier with its scheme code. Neither nested object is initialized,
 * so each stays null until it is assigned.
 */
namespace ObtaTo
{
    public class Sellertaxrepresentative
    {
        public string Sellertaxrepresentativename { get; set; }
        /// <summary>
        /// The property is named POSTALADDRESS, so that is the JSON key.
        /// </summary>
        public Sellertaxrepresentativepostaladdress POSTALADDRESS { get; set; }
        public Sellertaxrepresentativevat SellerTaxRepresentativeVAT { get; set; }

    }

    public class Sellertaxrepresentativepostaladdress
    {
        public string Taxrepresentativeaddressline1 { get; set; }
        public string Taxrepresentativeaddressline2 { get; set; }
        public string Taxrepresentativecity { get; set; }
        public string Taxrepresentativepostcode { get; set; }
        public string Taxrepresentativecountrysubdivision { get; set; }
        /// <summary>
        /// The third address line is declared after the subdivision field rather than beside the
        /// first two, so it is easy to overlook when mapping address lines.
        /// </summary>
        public string Taxrepresentativeaddressline3 { get; set; }
        public string Taxrepresentativecountrycode { get; set; }
    }

    public class Sellertaxrepresentativevat
    {
        /// <summary>
        /// No attributes apply, so these keys follow the property names, including the mixed casing
        /// of VATidentifier and VATschemeID.
        /// </summary>
        public string SellertaxrepresentativeVATidentifier { get; set; }
        public string SellerRepVATschemeID { get; set; }
    }
}

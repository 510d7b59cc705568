/*
 * Describes the customer party as a tree of classes. Accountingcustomerparty holds an endpoint, an
 * identification, a postal address and a tax scheme block. Partytaxscheme in turn holds a
 * Taxscheme, a Partylegalentity (which nests Companyid) and a Contact. No attribute renames any
 * key, so the property names are the names a serializer sees. No property has an initializer, so
 * each nested object stays null until it is assigned or deserialized, and code walking the tree
 * must check every level.
 */
namespace ObtaTo
{
    public class Accountingcustomerparty
    {
        public string BuyerCode { get; set; }
        /// <summary>
        /// Pairs the buyer's electronic address with the scheme code that qualifies it.
        /// </summary>
        public Endpointid EndpointID { get; set; }
        public Partyidentification PartyIdentification { get; set; }
        public Postaladdress PostalAddress { get; set; }
        public Partytaxscheme PartyTaxScheme { get; set; }
    }

    public class Endpointid
    {
        public string SchemeID { get; set; }
        public string BuyerElectronicAddress { get; set; }
    }

    public class Partyidentification
    {
        public string ID { get; set; }
        public string BuyerSchemeidentifier { get; set; }
    }

    public class Postaladdress
    {
        public string StreetName { get; set; }
        public string AdditionalStreetName { get; set; }
        public string CityName { get; set; }
        public string CitySubdivisionName { get; set; }
        public string PostalZone { get; set; }
        public Country Country { get; set; }
    }

    public class Country
    {
        public string IdentificationCode { get; set; }
    }

    public class Partytaxscheme
    {
        public string CompanyID { get; set; }
        public Taxscheme TaxScheme { get; set; }
        /// <summary>
        /// The legal entity and contact sit under the tax scheme block, not directly on the party,
        /// so code that reads them must go through PartyTaxScheme first.
        /// </summary>
        public Partylegalentity PartyLegalEntity { get; set; }
        public Contact Contact { get; set; }
    }

    public class Taxscheme
    {
        public string ID { get; set; }
        public string Buyerlegalregistrationidentifiertype { get; set; }
        public string BuyerCommercialorTradelicense { get; set; }
        public string BuyerEmiratesID { get; set; }
        public string BuyerPassport { get; set; }
        public string BuyerCabinetDecision { get; set; }
        public string BuyerAuthorityName { get; set; }
        public string BuyerPassportIssuingCountrycode { get; set; }
    }

    public class Partylegalentity
    {
        public string RegistrationName { get; set; }
        /// <summary>
        /// This CompanyID is an object with its own scheme and identifier, while
        /// Partytaxscheme.CompanyID is a plain string; the two share a name but not a type.
        /// </summary>
        public Companyid CompanyID { get; set; }
    }

    public class Companyid
    {
        /// <summary>
        /// Lower-camel casing here means a serializer that uses property names writes the key as
        /// schemeID.
        /// </summary>
        public string schemeID { get; set; }
        public string RegistrationIdentifier { get; set; }
    }

    public class Contact
    {
        public string Name { get; set; }
        public string Telephone { get; set; }
        public string ElectronicEmail { get; set; }
    }
}

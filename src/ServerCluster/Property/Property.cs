/*
 * Plain string holders, with no validation. One holds a phone number split into label, country,
 * area, local and extension parts plus a default flag. The other holds a postal address in the
 * same six parts that AddressParser.ParsePostAddress outputs.
 */
namespace PELDEBEX.ServerCluster.Property
{
    public class PhoneNumber
    {
        public string Label { get; set; }
        public string CountryCode { get; set; }
        public string AreaCode { get; set; }
        public string LocalNumber { get; set; }
        public string Extension { get; set; }
        public bool IsDefault { get; set; }
    }

    public class PostAddress
    {
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Country { get; set; }
    }
}

/*
 * Wraps the address parser so that free-form address text becomes a server PostAddress. The six
 * parsed parts (two street lines, zip, city, region and country) are copied into the matching
 * properties of the new object.
 */
using PELDEBEX.Library.AddressParser;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Library.ClientLibrary
{
    public class PostAddress
    {
        public static PELDEBEX.ServerCluster.Property.PostAddress ParsePostAddress(string str)
        {
            AddressParser.AddressParser.ParsePostAddress(str, out string street1, out string street2,
                out string zip, out string city, out string region,
                out string country);

            return new PELDEBEX.ServerCluster.Property.PostAddress()
            {
                Street1 = street1,
                Street2 = street2,
                Zip = zip,
                City = city,
                Region = region,
                Country = country
            };
        }
    }
}

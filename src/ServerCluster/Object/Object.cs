/*
 * Defines the business-card data written to and read from XML, plus the entity kinds. A card
 * detail starts with an empty card list, and each card holds raw picture bytes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELDEBEX.ServerCluster.Object
{
    public class CardDetail
    {
        public List<BusinessCardLong> BusinessCards { get; set; } = new List<BusinessCardLong>();
    }

    public class BusinessCardLong
    {
        public byte[] PictureStream { get; set; }

        /// <summary>
        /// XmlSerializer skips this property, so it never reaches the saved XML.
        /// </summary>
        [XmlIgnore]
        public string TempLoc { get; set; }
    }

    public enum EntityType
    {
        Company,
        Contact,
        Project,
        Category,
        User
    }
}

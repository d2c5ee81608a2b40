/*
 * Runs a console demo over two command-line arguments, a phone number and then a postal address,
 * printing their parsed parts. It then round-trips a business card holding a tiny PNG picture
 * through an XML file in a temp folder, and prints entity names and attribute captions.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PELDEBEX.Client.Global;
using PELDEBEX.Library.ClientLibrary;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Search;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Set before anything reads Global's folder properties, because each of them is
            // derived from DataPath at the moment it is read.
            Global.DataPath = Path.Combine(Path.GetTempPath(), "PELDEBEX.Example");

            // Requires at least one argument; with none, args[0] throws IndexOutOfRangeException.
            PELDEBEX.ServerCluster.Property.PhoneNumber number = PhoneNumber.ParsePhoneNumber(args[0]);
            Console.WriteLine(string.Format("Phone: country {0}, area {1}, local {2}, extension {3}", number.CountryCode, number.AreaCode, number.LocalNumber, number.Extension));
            Console.WriteLine(string.Format("Formatted: {0}", PhoneNumber.FormatPhoneNumber(number)));

            // Requires a second argument, holding the address.
            PELDEBEX.ServerCluster.Property.PostAddress address = PostAddress.ParsePostAddress(args[1]);
            Console.WriteLine(string.Format("Address: street1 {0}, street2 {1}, zip {2}, city {3}, region {4}, country {5}",
                address.Street1, address.Street2, address.Zip, address.City, address.Region, address.Country));

            CardDetail cardDetail = new CardDetail();
            using (Bitmap picture = new Bitmap(8, 8))
            using (MemoryStream stream = new MemoryStream())
            {
                // Encodes a blank 8x8 bitmap as PNG in memory; ToArray copies the bytes out before
                // the using blocks dispose the stream.
                picture.Save(stream, ImageFormat.Png);
                cardDetail.BusinessCards.Add(new BusinessCardLong { PictureStream = stream.ToArray() });
            }
            string cardFile = BusinessCard.SaveCardToXml(cardDetail, Disk.GetTempFolder());
            Console.WriteLine(string.Format("Card saved: {0}", cardFile));
            // TempLoc carries XmlIgnore, so the saved file does not hold it and any value printed
            // here is set while loading.
            Console.WriteLine(string.Format("Picture loaded to: {0}", BusinessCard.getCardFromXml(cardFile).BusinessCards[0].TempLoc));

            Console.WriteLine(string.Format("Entities: {0}, {1}", Entity.GetEntityName(EntityType.Company, false), Entity.GetEntityName(EntityType.Contact, false)));
            Console.WriteLine(string.Format("Captions: {0}, {1}", Entity.GetAttributeName(ResultType.Tickets, "TicketID"), Entity.GetAttributeName(ResultType.Project, "DueDate")));
        }
    }
}

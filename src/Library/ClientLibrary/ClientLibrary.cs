/*
 * Client-side helpers for business cards, sorting, file moves and e-mail formatting. BusinessCard
 * writes a CardDetail to a UTF-8 XML file with a fresh GUID name. It also reads one back, writing
 * each card's picture bytes to a temp image file and storing that path in TempLoc. Two comparers
 * order auto items by ItemName and metadata by OrderIndex. Disk maps item types to folders
 * configured in Global and moves files into them, renaming them by a given id or a new GUID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;
using System.Xml.Serialization;
using System.IO;
using PELDEBEX.ServerCluster.MetaData;
using System.Drawing;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Client.Global;

namespace PELDEBEX.Library.ClientLibrary
{
    public class BusinessCard
    {
        public static string SaveCardToXml(CardDetail cardDetail, string folder)
        {
            // Each call makes a new GUID file name with a .card extension, so a save never
            // replaces an earlier card file. The full path is returned so the caller can find the
            // file.
            string xmlFilePath = System.IO.Path.Combine(folder, Guid.NewGuid().ToString() + ".card");

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(CardDetail));

            // Passing false truncates the file rather than appending to it. The using block
            // flushes and closes the file before its path is returned.
            using (TextWriter textWriter = new StreamWriter(xmlFilePath, false, Encoding.UTF8))
            {
                xmlSerializer.Serialize(textWriter, cardDetail);
            }
            return xmlFilePath;
        }

        public static CardDetail getCardFromXml(string xmlFilePath)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(CardDetail));

            TextReader txtReader = new StreamReader(xmlFilePath, Encoding.UTF8);
            CardDetail cardDetail = (CardDetail)xmlSerializer.Deserialize(txtReader);
            txtReader.Close();

            // Pictures are stored in the XML as byte arrays. Each one is decoded and saved to its
            // own temp file, so TempLoc can be used as an ordinary file path afterwards. The temp
            // file name is a bare GUID with no extension.
            foreach (BusinessCardLong card in cardDetail.BusinessCards)
            {
                //load pictures
                System.IO.MemoryStream ms = new MemoryStream(card.PictureStream);
                Image pickFromFile;
                pickFromFile = Image.FromStream(ms);
                card.TempLoc = string.Format(@"{0}{1}{2}", Disk.GetTempFolder(Global.TempPath), Path.DirectorySeparatorChar, Guid.NewGuid().ToString());
                pickFromFile.Save(card.TempLoc);
                ms.Close();
                pickFromFile.Dispose();
            }

            return cardDetail;
        }
    }

    public class EntityAutoItemComparer : System.Collections.Generic.IComparer<IEntityAutoItem>
    {
        #region IComparer<IEntityAutoItem> Members

        public int Compare(IEntityAutoItem x, IEntityAutoItem y)
        {
            // string.CompareTo is culture-sensitive, so the order follows the current culture's
            // rules rather than raw character codes.
            return x.ItemName.CompareTo(y.ItemName);
        }

        #endregion
    }

    public class EntityMetaComparer : System.Collections.Generic.IComparer<IEntityMeta>
    {

        #region IComparer<IEntityMeta> Members

        public int Compare(IEntityMeta x, IEntityMeta y)
        {
            // Sorts ascending, so items with lower OrderIndex values come first.
            return x.OrderIndex.CompareTo(y.OrderIndex);
        }

        #endregion
    }

    public class Disk
    {
        public static string GetTempFolder()
        {
            return PELDEBEX.Utils.Common.Disk.GetTempFolder(Global.TempPath);
        }
        public static string GetTempFolder(string path)
        {
            return PELDEBEX.Utils.Common.Disk.GetTempFolder(path);
        }

        public static string GetFolderPath(ItemType type)
        {
            string path = null;
            // Any type not listed here leaves path null. Path.Combine in the MovePath overloads
            // then throws ArgumentNullException.
            switch (type)
            {
                case ItemType.email:
                    path = Global.EmailPath;
                    break;
                case ItemType.scan:
                    path = Global.ScanPath;
                    break;
                case ItemType.calendar:
                    path = Global.CalendarPath;
                    break;
                case ItemType.note:
                    path = Global.NotePath;
                    break;
                case ItemType.document:
                    path = Global.DocumentPath;
                    break;
                case ItemType.task:
                    path = Global.TaskPath;
                    break;
            }
            return path;
        }

        public static string MovePath(ItemType type, string fileLoc)
        {
            // Keeps the original file name. File.Move throws if a file with that name already
            // exists in the target folder.
            string dest = Path.Combine(GetFolderPath(type), Path.GetFileName(fileLoc));
            File.Move(fileLoc, dest);
            return dest;
        }
        public static string MovePath(ItemType type, string fileLoc, Guid id, bool overwrite = false)
        {
            string dest = Path.Combine(GetFolderPath(type), string.Format(@"{0}{1}", id, Path.GetExtension(fileLoc)));
            // With overwrite set, any existing dest is deleted first and the source is moved in.
            // Without it, an existing dest is kept, the source is deleted, and dest is still
            // returned. The throw is reached only when overwrite is set and dest still exists
            // after the delete attempt.
            if (overwrite) Utils.Common.Disk.SafeDelete(dest);
            if (!File.Exists(dest)) File.Move(fileLoc, dest);
            else if (!overwrite) Utils.Common.Disk.SafeDelete(fileLoc);
            else throw new ApplicationException("Cannot overwrite file: " + dest + " because it exists.");
            return dest;
        }

        public static string MovePath(string destPath, string fileLoc, Guid id, bool overwrite = false)
        {
            // Follows the same rules as the ItemType overload, but the folder is passed in
            // directly. For example, report.pdf becomes destPath/{id}.pdf.
            string dest = Path.Combine(destPath, string.Format(@"{0}{1}", id, Path.GetExtension(fileLoc)));
            if (overwrite) Utils.Common.Disk.SafeDelete(dest);
            if (!File.Exists(dest)) File.Move(fileLoc, dest);
            else if (!overwrite) Utils.Common.Disk.SafeDelete(fileLoc);
            else throw new ApplicationException("Cannot overwrite file: " + dest + " because it exists.");
            return dest;
        }

        public static string MovePath(string fileLoc)
        {
            // Moves the file into Global.TempPath under a new GUID name that keeps the source
            // extension.
            string dest = string.Format(@"{0}{1}{2}{3}", Global.TempPath, Path.DirectorySeparatorChar, Guid.NewGuid(), Path.GetExtension(fileLoc));
            File.Move(fileLoc, dest);
            return dest;
        }
    }

    public class EmailAddress
    {
        public static string GetEmailAddress(string name, string emailAddress)
        {
            StringBuilder address = new StringBuilder();
            if (!string.IsNullOrEmpty(name))
            {
                address.Append(name);
            }
            if (!string.IsNullOrEmpty(emailAddress))
            {
                address.AppendFormat(@" <{0}>", emailAddress);
            }
            return address.ToString();
        }
    }
}

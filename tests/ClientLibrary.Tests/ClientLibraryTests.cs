/*
 * Tests the client library's comparers, e-mail address joining, custom field names, data folders,
 * file moves and business card XML round trip. The constructor points Global.DataPath at a fresh
 * GUID-named temp folder. Dispose restores the old value and deletes the folder. xUnit builds a
 * new instance for each test, so each test gets its own folder. Parallel runs are turned off for
 * the assembly because Global.DataPath is static and shared by every test class. Meta and AutoItem
 * are minimal interface implementations that serve as input here and in the other test classes of
 * this namespace.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PELDEBEX.Client.Global;
using PELDEBEX.Library.ClientLibrary;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClientLibrary.Tests
{
    public class Meta : IEntityMeta
    {
        public int OrderIndex { get; set; }
        public DataType DataType { get; set; }
    }

    public class AutoItem : IEntityAutoItem
    {
        public string ItemName { get; set; }
    }

    public class ClientLibraryTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so it captures the path before
        /// the constructor replaces it.
        /// </summary>
        private string oldDataPath = Global.DataPath;
        private string dataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ClientLibraryTests()
        {
            Directory.CreateDirectory(dataPath);
            Global.DataPath = dataPath;
        }

        /// <summary>
        /// The recursive delete also removes files the tests moved in. Any file still open would
        /// make it fail.
        /// </summary>
        public void Dispose()
        {
            Global.DataPath = oldDataPath;
            Directory.Delete(dataPath, true);
        }

        private string NewFile(string name, string text)
        {
            // Source files go to an "in" subfolder, created on demand, so a moved file ends up in
            // a folder different from where it started.
            string path = Path.Combine(Disk.GetTempFolder(Path.Combine(dataPath, "in")), name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ComparersSortByItemNameAndOrderIndex()
        {
            List<AutoItem> items = new List<AutoItem> { new AutoItem { ItemName = "b" }, new AutoItem { ItemName = "a" } };
            items.Sort(new EntityAutoItemComparer());
            Assert.Equal("a", items[0].ItemName);

            List<Meta> metas = new List<Meta> { new Meta { OrderIndex = 2 }, new Meta { OrderIndex = 1 } };
            metas.Sort(new EntityMetaComparer());
            Assert.Equal(1, metas[0].OrderIndex);
        }

        [Fact]
        public void GetEmailAddressJoinsNameAndAddress()
        {
            Assert.Equal("Ann Lee <ann@example.com>", EmailAddress.GetEmailAddress("Ann Lee", "ann@example.com"));
            // An empty name still gives the leading space and angle brackets, while an empty
            // address gives the name alone.
            Assert.Equal(" <ann@example.com>", EmailAddress.GetEmailAddress("", "ann@example.com"));
            Assert.Equal("Ann Lee", EmailAddress.GetEmailAddress("Ann Lee", ""));
        }

        [Fact]
        public void CustomFieldNamesKeepLettersAndDigits()
        {
            // Spaces and parentheses are dropped, giving "ShoesizeEU"; the column name is the same
            // with a "CF" prefix.
            Assert.Equal("ShoesizeEU", CustomField.GetName("Shoe size (EU)"));
            Assert.Equal("CFShoesizeEU", CustomField.GetColumnName("Shoe size (EU)"));
        }

        [Fact]
        public void FoldersAreCreatedUnderDataPath()
        {
            // Names are indexed by the enum's integer value, so this order must match ItemType's
            // declared order starting at 0.
            string[] names = { "Email", "Scan", "Calendar", "Note", "Document", "Task" };
            foreach (ItemType type in Enum.GetValues(typeof(ItemType)))
            {
                string path = Disk.GetFolderPath(type);
                Assert.Equal(Path.Combine(dataPath, names[(int)type]), path);
                Assert.True(Directory.Exists(path));
            }
            Assert.Equal(Path.Combine(dataPath, "Temp"), Disk.GetTempFolder());
            string folder = Path.Combine(dataPath, "a", "b");
            Assert.Equal(folder, Disk.GetTempFolder(folder));
            Assert.True(Directory.Exists(folder));
        }

        [Fact]
        public void MovePathMovesIntoItemFolderAndTemp()
        {
            string note = Disk.MovePath(ItemType.note, NewFile("n.txt", "note"));
            Assert.Equal(Path.Combine(dataPath, "Note", "n.txt"), note);
            Assert.Equal("note", File.ReadAllText(note));

            // The test doesn't fix the temp file's name, so it checks only the folder, the
            // extension and the content.
            string temp = Disk.MovePath(NewFile("t.txt", "temp"));
            Assert.Equal(Path.Combine(dataPath, "Temp"), Path.GetDirectoryName(temp));
            Assert.Equal(".txt", Path.GetExtension(temp));
            Assert.Equal("temp", File.ReadAllText(temp));
        }

        [Fact]
        public void MovePathWithIdKeepsOrReplacesTheFirstFile()
        {
            Guid id = Guid.NewGuid();
            string dest = Disk.MovePath(ItemType.document, NewFile("1.txt", "first"), id);
            Assert.Equal(Path.Combine(dataPath, "Document", id + ".txt"), dest);

            string second = NewFile("2.txt", "second");
            // A second move to the same id returns the same path and removes the source but keeps
            // the first file's content. Only the trailing true in the next call replaces it.
            Assert.Equal(dest, Disk.MovePath(ItemType.document, second, id));
            Assert.False(File.Exists(second));
            Assert.Equal("first", File.ReadAllText(dest));

            Disk.MovePath(ItemType.document, NewFile("3.txt", "third"), id, true);
            Assert.Equal("third", File.ReadAllText(dest));

            string folder = Disk.GetTempFolder(Path.Combine(dataPath, "given"));
            // This overload takes a folder path instead of an item type and names the file the
            // same way, id plus extension.
            string given = Disk.MovePath(folder, NewFile("4.txt", "fourth"), id);
            Assert.Equal(Path.Combine(folder, id + ".txt"), given);
            Disk.MovePath(folder, NewFile("5.txt", "fifth"), id, true);
            Assert.Equal("fifth", File.ReadAllText(given));
        }

        [Fact]
        public void BusinessCardRoundTripsWithPictures()
        {
            CardDetail detail = new CardDetail();
            // Sizes 3 and 5 let each loaded picture be matched to its index: card i must be 3 + 2i
            // pixels square.
            foreach (int size in new int[] { 3, 5 })
            {
                using (Bitmap bitmap = new Bitmap(size, size))
                using (MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    detail.BusinessCards.Add(new BusinessCardLong { PictureStream = stream.ToArray() });
                }
            }
            string folder = Disk.GetTempFolder(Path.Combine(dataPath, "cards"));

            string path = BusinessCard.SaveCardToXml(detail, folder);
            Assert.Equal(folder, Path.GetDirectoryName(path));
            Assert.Equal(".card", Path.GetExtension(path));

            CardDetail loaded = BusinessCard.getCardFromXml(path);
            Assert.Equal(2, loaded.BusinessCards.Count);
            for (int i = 0; i < 2; i++)
            {
                // Loading writes each picture out to a file under Temp and stores its location in
                // TempLoc.
                Assert.Equal(Path.Combine(dataPath, "Temp"), Path.GetDirectoryName(loaded.BusinessCards[i].TempLoc));
                // Image.FromFile locks the file until disposed, so the using block lets Dispose
                // delete the folder afterwards.
                using (Image image = Image.FromFile(loaded.BusinessCards[i].TempLoc))
                    Assert.Equal(new Size(3 + 2 * i, 3 + 2 * i), image.Size);
            }
        }
    }
}

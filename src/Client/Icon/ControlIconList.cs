// The client's icon art is missing: each image here is a blank 16x16 placeholder made in code.
using System.Drawing;
using System.Windows.Forms;

namespace PELDEBEX.Client.Icon
{
    public class ControlIconList
    {
        public const string Company = "Company";
        public const string Contact = "Contact";
        public const string Category = "Category";
        public const string Project = "Project";

        public static ImageList ImageList { get; } = CreateImageList();

        private static ImageList CreateImageList()
        {
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(16, 16);
            foreach (string key in new string[] { Company, Contact, Category, Project })
                imageList.Images.Add(key, new Bitmap(16, 16));
            return imageList;
        }
    }
}

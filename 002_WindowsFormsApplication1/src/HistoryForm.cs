/*
 * Builds a thumbnail gallery of saved snapshot images in the executable's folder and opens a
 * clicked one with Process.Start. On load, each file matching Saved_*.jpg is shrunk to 160x90 and
 * added to the image list. Each list item is keyed by the file's full path, captioned with its
 * last write time, and points at its thumbnail's index. Clicking a single selected item passes
 * that key, the path, to Process.Start.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    public partial class HistoryForm : Form
    {
        public HistoryForm()
        {
            InitializeComponent();
        }

        private void HistoryForm_Load(object sender, EventArgs e)
        {
            string filePath = System.Windows.Forms.Application.ExecutablePath;
            // Keeps everything up to and including the last separator, so C:\app\x.exe becomes
            // C:\app\.
            filePath = filePath.Substring(0, filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            string[] files = Directory.GetFiles(filePath, "Saved_*.jpg");
            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = "名前";
            int width = 160;
            int height = 90;
            // Image size and colour depth are set before any image is added, and the large-icon
            // view draws its pictures from this list.
            imageList1.ImageSize = new Size(width, height);
            imageList1.ColorDepth = ColorDepth.Depth24Bit;
            listView1.LargeImageList = imageList1;

            listView1.Columns.Add(columnHeader1);
            // ImageNumber advances only after both the thumbnail and its item are added, and any
            // file that throws while loading is skipped by the empty catch.
            int ImageNumber = 0;
            for (int i = 0; i < files.Length; i++)
            {
                try
                {
                    System.Drawing.Image img = System.Drawing.Image.FromFile(files[i]);
                    System.Drawing.Image thumbnail = img.GetThumbnailImage(width, height, null, IntPtr.Zero);
                    imageList1.Images.Add(thumbnail);
                    string dateTime = Directory.GetLastWriteTime(files[i]).ToString();
                    // The full path becomes the item key, which the click handler reads back
                    // through Name.
                    listView1.Items.Add(files[i], dateTime, ImageNumber);
                    ImageNumber++;
                    // Disposing releases the file held open by Image.FromFile. The thumbnail stays
                    // with the image list, which draws it.
                    img.Dispose();
                }
                catch
                {
                }
            }
        }

        private void listView1_Click(object sender, EventArgs e)
        {
            // Only a single selection opens a file, so with none or several selected the click
            // does nothing.
            if (listView1.SelectedItems.Count == 1)
            {
                string path = listView1.SelectedItems[0].Name;
                System.Diagnostics.Process.Start(path);
            }
        }
    }
}

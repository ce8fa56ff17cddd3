/*
 * Saves and replaces the frame shown by the main form, reached through MainForm.Form1Instance.
 * saveJPG writes the current screen bitmap as a timestamped JPEG in the executable's folder and
 * returns its path. When ten or more saved files already exist, it first deletes the oldest.
 * muteVideoScreen replaces the screen with a bitmap filled in one colour, using the codes that
 * BLUE and BLACK expose.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;

namespace WindowsFormsApplication1
{
    class jpgClass
    {
        public int BLUE {
            get {
                return 1;
            }
        }
        public int BLACK
        {
            get{
                return 2;
            }
        }

        public string saveJPG()
        {
            // formで表示されているデータを保存
            // フォームのフルパスを所得

            string filePath = MainForm.Form1Instance.executablePath;
            // Keeps the folder part of the path, including the trailing separator.
            filePath = filePath.Substring(0, filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            DateTime now = DateTime.Now;
            string year = string.Format("{0:0000}", now.Year);
            string month = string.Format("{0:00}", now.Month);
            string date = string.Format("{0:00}", now.Day);
            string hour = string.Format("{0:00}", now.Hour);
            string minute = string.Format("{0:00}", now.Minute);
            string seconds = string.Format("{0:00}", now.Second);

            // Fixed-width, zero-padded fields make name order match time order, so the first name
            // in sorted order is the oldest.
            string timeStamp = year + month + date + hour + minute + seconds;
            string fileName = "Saved_" + timeStamp + ".jpg";

            //配列に表示させる  （パス付とパス無し）
            var savedFiles = Directory.GetFiles(filePath, "Saved_*");
            // All names share the folder and the Saved_ prefix, so sorting full paths orders them
            // by timestamp.
            string[] sortedFiles = savedFiles.OrderBy(f => f).ToArray();

            // 個数が10個以上あれば一番古いもの(名前順で最初)を削除する
            if (savedFiles.Count() >= 10)
            {
                // Only one file is removed per save, and the count comes from a listing taken
                // before the new file exists.
                System.IO.File.Delete(sortedFiles[0]);
            }

            var screenImage = MainForm.Form1Instance.screen;
            // Copies the screen into a new Bitmap, saves the copy as JPEG, then disposes only the
            // copy.
            var savedImage = new Bitmap(screenImage);
            savedImage.Save(filePath + fileName, ImageFormat.Jpeg);
            savedImage.Dispose();

            return filePath + fileName;
        }

        /// <summary>
        /// ビデオを指定色で塗りつぶして止めるメソッド
        /// 色は[1]青 [2]黒 [その他]白 
        /// とする。
        /// </summary>
        /// <param name="color">[1]青 [2]黒 [その他]白</param>
        public void muteVideoScreen(int color)
        {
            Brush tmpBrush;
            // Codes match BLUE (1) and BLACK (2), and any other value falls through to white.
            switch (color)
            {
                case 1:
                    tmpBrush = Brushes.Blue;
                    break;
                case 2:
                    tmpBrush = Brushes.Black;
                    break;
                default:
                    tmpBrush = Brushes.White;
                    break;
            }
            int width = MainForm.Form1Instance.screenWidth;
            int height = MainForm.Form1Instance.screenHeight;
            // The fill covers the screen's reported width and height, and the bitmap then replaces
            // the screen image.
            Bitmap b = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(b);
            g.FillRectangle(tmpBrush, 0, 0, width, height);
            // Only the Graphics is disposed here, because the bitmap stays in use as the screen.
            g.Dispose();
            MainForm.Form1Instance.screen = b;
        }
    }
}

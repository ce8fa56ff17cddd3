/*
 * Saves and restores the receive port and camera address in a small XML file whose root, setting,
 * has PORT and DIST_HTTPREQ children. Both methods go through MainForm.Form1Instance, so it must
 * be set before either is called.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
namespace WindowsFormsApplication1
{
    class xmlClass
    {
        /// <summary>
        /// 設定ファイルを読み込むメソッド
        /// </summary>
        /// <param name="fileName">filename</param>
        /// <returns></returns>
        public int readSetting(string fileName)
        {

            
            // A missing file returns -1 and changes nothing; a file lacking either element makes
            // the cast yield null, and the next line throws NullReferenceException.
            if (File.Exists(fileName))
            {

                //xmlの中身を読みにいく
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities named in the file are not fetched.
                doc.XmlResolver = null;

                doc.Load(fileName);

                XmlNode root = doc.DocumentElement;

                XmlNode node = root.SelectSingleNode("PORT");
                MainForm.Form1Instance.portNumber = (node as XmlElement).InnerText;
                
                node = root.SelectSingleNode("DIST_HTTPREQ");
                MainForm.Form1Instance.dist_httpreq = (node as XmlElement).InnerText;
            } else{
                return -1;
            }
            return 0;
        }
        


        /// <summary>
        /// 設定ファイルを書き出すメソッド
        /// </summary>
        /// <param name="fileName">filename</param>
        /// <returns></returns>
        public int writeSetting(string fileName)
        {
            //xmlの中身を書き出すための準備
            XmlDocument doc = new XmlDocument();
            //xmlヘッダを追記
            XmlDeclaration xmldecl;

            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);

            XmlElement rootNode = doc.CreateElement("setting");

            //ファイルの一番上に「ここからxml用構文」という記しを付けてる
            doc.AppendChild(xmldecl);

            //ルート要素の宣言はXMLファイルの中で必須の作業
            doc.AppendChild(rootNode);

            XmlElement elmnt = doc.CreateElement("PORT");
            elmnt.InnerText = MainForm.Form1Instance.portNumber;
            rootNode.AppendChild(elmnt);

            elmnt = doc.CreateElement("DIST_HTTPREQ");
            elmnt.InnerText = MainForm.Form1Instance.dist_httpreq;
            rootNode.AppendChild(elmnt);

            // Save overwrites any existing file; the method either returns 0 or throws.
            doc.Save(fileName);

            return 0;
        }
    }

}

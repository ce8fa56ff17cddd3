/*
 * Loads and saves the program's camera settings, global control settings and named presets as XML,
 * reading from and writing into the shared MainForm.Form1Instance object. readSetting and
 * writeSetting use a root "setting" with one group of elements per camera, each tagged with a
 * CAMERA index attribute, plus single elements for zoom, pan-tilt and gamepad keys. readPreset and
 * writePreset use a root "preset" with one PRESET element per entry, whose text is the name and
 * whose attributes hold the positions. User names and passwords go through reverseString and
 * randomAppend_Delete before Base64, and the reader undoes the same steps in reverse order.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Linq;

namespace WindowsFormsApplication1
{
    class xmlClass
    {
        /// <summary>
        /// Returns -1 when the file does not exist and 0 otherwise; a malformed file or bad
        /// per-camera value throws out of this method, because only the global block further down
        /// is wrapped in a try.
        /// </summary>
        public int readSetting(String fileName)
        {
            if (System.IO.File.Exists(fileName))
            {
                XmlDocument xmlDocs = new XmlDocument();
                xmlDocs.Load(fileName);
                XmlNode currentRoot = xmlDocs.DocumentElement;

                XmlNode node;
                XmlNodeList nodeList;
                XmlAttribute attr;

                // The absolute path means only children of a root element named "setting" are
                // found; any other root yields empty lists and leaves the camera settings
                // unchanged.
                nodeList = currentRoot.SelectNodes("/setting/DIST_IP1");
                for (int i = 0; i < nodeList.Count; i++)//Cameraのnode読み込み.
                {
                    node = nodeList[i];
                    // The camera index is taken from the element's first attribute, whatever its
                    // name, so it relies on CAMERA being the only or first attribute, as
                    // writeSetting produces; an element with no attributes throws here.
                    attr = node.Attributes[0];
                    MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].ipAddress = ((XmlElement)node).InnerText;
                }

                nodeList = currentRoot.SelectNodes("/setting/DIST_PORT1");
                for (int i = 0; i < nodeList.Count; i++)//Cameraのnode読み込み.
                {
                    node = nodeList[i];
                    attr = node.Attributes[0];
                    MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].portNumber = ((XmlElement)node).InnerText;
                }
                nodeList = currentRoot.SelectNodes("/setting/INVERSE_PICTURE");
                for (int i = 0; i < nodeList.Count; i++)//Cameraのnode読み込み.
                {
                    node = nodeList[i];
                    attr = node.Attributes[0];
                    // Only the exact text "1" counts as true; "0", "true" or empty text all give
                    // false.
                    if (((XmlElement)node).InnerText == "1")
                    {
                        MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].inversePicture = true;
                    }
                    else
                    {
                        MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].inversePicture = false;
                    }
                }
                nodeList = currentRoot.SelectNodes("/setting/PLAY_SOUND");
                for (int i = 0; i < nodeList.Count; i++)//Cameraのnode読み込み.
                {
                    node = nodeList[i];
                    attr = node.Attributes[0];
                    if (((XmlElement)node).InnerText == "1")
                    {
                        MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].playSound = true;
                    }
                    else
                    {
                        MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].playSound = false;
                    }
                }
                nodeList = currentRoot.SelectNodes("/setting/USER1");
                for (int i = 0; i < nodeList.Count; i++)//Cameraのnode読み込み.
                {
                    node = nodeList[i];
                    attr = node.Attributes[0];
                    // Undoes writeSetting's encoding in reverse order: Base64 to UTF-8 text, drop
                    // the interleaved digits, then reverse. For example, stored text decoding to
                    // "7c2b5a" becomes "cba" and then "abc".
                    MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].userName = reverseString(randomAppend_Delete(System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(((XmlElement)node).InnerText)), false));
                }
                nodeList = currentRoot.SelectNodes("/setting/PASS1");
                for (int i = 0; i < nodeList.Count; i++)//Cameraのnode読み込み.
                {
                    node = nodeList[i];
                    attr = node.Attributes[0];
                    MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].passWord = reverseString(randomAppend_Delete(System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(((XmlElement)node).InnerText)), false));
                }
                nodeList = currentRoot.SelectNodes("/setting/USE_SYSTEM_PROXY1");
                for (int i = 0; i < nodeList.Count; i++)//Cameraのnode読み込み.
                {
                    node = nodeList[i];
                    attr = node.Attributes[0];
                    if (((XmlElement)node).InnerText == "1")
                    {
                        MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].useProxy = true;
                    }
                    else
                    {
                        MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].useProxy = false;
                    }
                }
                nodeList = currentRoot.SelectNodes("/setting/OVERLAY_STRING1");
                for (int i = 0; i < nodeList.Count; i++)//Cameraのnode読み込み.
                {
                    node = nodeList[i];
                    attr = node.Attributes[0];
                    if (((XmlElement)node).InnerText == "1")
                    {
                        MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].overlayString = true;
                    }
                    else
                    {
                        MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].overlayString = false;
                    }
                }
                nodeList = currentRoot.SelectNodes("/setting/OVERLAY_STRING_DATA1");
                for (int i = 0; i < nodeList.Count; i++)//Cameraのnode読み込み.
                {
                    node = nodeList[i];
                    attr = node.Attributes[0];
                    MainForm.Form1Instance.cameraSettings[Int32.Parse(attr.InnerXml)].overlayStringData = ((XmlElement)node).InnerText;
                }
                // Any missing element (null node) or unparsable number stops the block silently,
                // so the values already read stay applied, for example zoom_Speed, while the pad
                // keys are only stored if all six parse.
                try
                {
                    node = currentRoot.SelectSingleNode("ZOOM_SPEED");
                    MainForm.Form1Instance.zoom_Speed = int.Parse(((XmlElement)node).InnerText);
                    node = currentRoot.SelectSingleNode("PANTILT_SPEED");
                    MainForm.Form1Instance.pantilt_Speed = Int32.Parse(((XmlElement)node).InnerText);
                    node = currentRoot.SelectSingleNode("SELECTED_PAD");
                    pads pds;
                    // The pad values are collected in a local copy and assigned to padKeys in one
                    // step at the end, so a partial read never replaces the existing key mapping.
                    pds.gamePad = Int32.Parse(node.InnerText);
                    node = currentRoot.SelectSingleNode("PADKEY_PANTILT_UP");
                    pds.PanTilt_Up = Int32.Parse(node.InnerText);
                    node = currentRoot.SelectSingleNode("PADKEY_PANTILT_DOWN");
                    pds.PanTilt_Down = Int32.Parse(node.InnerText);
                    node = currentRoot.SelectSingleNode("PADKEY_T_ZOOM");
                    pds.T_Zoom = Int32.Parse(node.InnerText);
                    node = currentRoot.SelectSingleNode("PADKEY_W_ZOOM");
                    pds.W_Zoom = Int32.Parse(node.InnerText);
                    node = currentRoot.SelectSingleNode("PADKEY_CENTER_RESET");
                    pds.Center_Reset = Int32.Parse(node.InnerText);
                    MainForm.Form1Instance.padKeys = pds;
                }
                catch
                {
                }
            }
            else
            {
                // A missing file is reported only through this return value; the current settings
                // are left untouched.
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Always rebuilds the whole file from current state and overwrites fileName; it returns 0
        /// on success, and a save failure throws instead of returning a code.
        /// </summary>
        public int writeSetting(String fileName)
        {
            XmlDocument xmlDocs = new XmlDocument();

            XmlDeclaration xmldecl = xmlDocs.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlNode root = xmlDocs.CreateElement("setting");
            xmlDocs.AppendChild(xmldecl);
            xmlDocs.AppendChild(root);

            var node = xmlDocs.CreateElement("ZOOM_SPEED");
            node.InnerText = MainForm.Form1Instance.zoom_Speed.ToString();
            root.AppendChild(node);
            node = xmlDocs.CreateElement("PANTILT_SPEED");
            node.InnerText = MainForm.Form1Instance.pantilt_Speed.ToString();
            root.AppendChild(node);
            node = xmlDocs.CreateElement("SELECTED_PAD");
            node.InnerText = MainForm.Form1Instance.padKeys.gamePad.ToString();
            root.AppendChild(node);
            node = xmlDocs.CreateElement("PADKEY_PANTILT_UP");
            node.InnerText = MainForm.Form1Instance.padKeys.PanTilt_Up.ToString();
            root.AppendChild(node);
            node = xmlDocs.CreateElement("PADKEY_PANTILT_DOWN");
            node.InnerText = MainForm.Form1Instance.padKeys.PanTilt_Down.ToString();
            root.AppendChild(node);
            node = xmlDocs.CreateElement("PADKEY_T_ZOOM");
            node.InnerText = MainForm.Form1Instance.padKeys.T_Zoom.ToString();
            root.AppendChild(node);
            node = xmlDocs.CreateElement("PADKEY_W_ZOOM");
            node.InnerText = MainForm.Form1Instance.padKeys.W_Zoom.ToString();
            root.AppendChild(node);
            node = xmlDocs.CreateElement("PADKEY_CENTER_RESET");
            node.InnerText = MainForm.Form1Instance.padKeys.Center_Reset.ToString();
            root.AppendChild(node);
            // Writes eight elements per camera, each carrying CAMERA set to the loop index, which
            // readSetting parses back to select the array slot.
            for (int cam = 0; cam < MainForm.Form1Instance.cameraSettings.Count(); cam++)
            {
                node = xmlDocs.CreateElement("INVERSE_PICTURE");
                if(MainForm.Form1Instance.cameraSettings[cam].inversePicture)
                {
                    node.InnerText = "1";
                }
                else
                {
                    node.InnerText = "0";
                }
                node.SetAttribute("CAMERA", cam.ToString());
                root.AppendChild(node);
                node = xmlDocs.CreateElement("PLAY_SOUND");
                if(MainForm.Form1Instance.cameraSettings[cam].playSound)
                {
                    node.InnerText = "1";
                }
                else
                {
                    node.InnerText = "0";
                }
                node.SetAttribute("CAMERA", cam.ToString());
                root.AppendChild(node);
                node = xmlDocs.CreateElement("USER1");
                // Encoding order is reverse, interleave random digits, UTF-8, Base64. For example
                // "abc" becomes "cba", then something like "4c9b1a", then its Base64 text. Because
                // the digits are random, saving the same name twice gives different stored text.
                node.InnerText = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(randomAppend_Delete(reverseString(MainForm.Form1Instance.cameraSettings[cam].userName), true)));
                node.SetAttribute("CAMERA", cam.ToString());
                root.AppendChild(node);
                node = xmlDocs.CreateElement("PASS1");
                node.InnerText = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(randomAppend_Delete(reverseString(MainForm.Form1Instance.cameraSettings[cam].passWord), true)));
                node.SetAttribute("CAMERA", cam.ToString());
                root.AppendChild(node);
                node = xmlDocs.CreateElement("DIST_IP1");
                node.InnerText = MainForm.Form1Instance.cameraSettings[cam].ipAddress;
                node.SetAttribute("CAMERA", cam.ToString());
                root.AppendChild(node);
                node = xmlDocs.CreateElement("DIST_PORT1");
                node.InnerText = MainForm.Form1Instance.cameraSettings[cam].portNumber;
                node.SetAttribute("CAMERA", cam.ToString());
                root.AppendChild(node);
                node = xmlDocs.CreateElement("USE_SYSTEM_PROXY1");
                if(MainForm.Form1Instance.cameraSettings[cam].useProxy)
                {
                    node.InnerText = "1";
                }
                else
                {
                    node.InnerText = "0";
                }
                node.SetAttribute("CAMERA", cam.ToString());
                root.AppendChild(node);
                node = xmlDocs.CreateElement("OVERLAY_STRING1");
                if (MainForm.Form1Instance.cameraSettings[cam].overlayString)
                {
                    node.InnerText = "1";
                }
                else
                {
                    node.InnerText = "0";
                }
                node.SetAttribute("CAMERA", cam.ToString());
                root.AppendChild(node);
                node = xmlDocs.CreateElement("OVERLAY_STRING_DATA1");
                node.InnerText = MainForm.Form1Instance.cameraSettings[cam].overlayStringData;
                node.SetAttribute("CAMERA", cam.ToString());
                root.AppendChild(node);
            }
            xmlDocs.Save(fileName);
            return 0;
        }
        /// <summary>
        /// Returns -1 if the file is missing, 0 otherwise; parse errors and missing array slots
        /// throw to the caller.
        /// </summary>
        public int readPreset(String fileName)
        {
            if (System.IO.File.Exists(fileName))
            {
                XmlDocument xmlDocs = new XmlDocument();
                xmlDocs.Load(fileName);
                XmlNode currentRoot = xmlDocs.DocumentElement;

                XmlNode node;
                XmlNodeList nodeList;
                XmlAttributeCollection attrs;

                nodeList = currentRoot.SelectNodes("/preset/PRESET");
                int nodeCount = nodeList.Count;
                // The preset count comes straight from the number of PRESET elements, and entries
                // are filled from index 1 upward, so preset_data[1..count] correspond to the file
                // in document order and slot 0 is not written here.
                MainForm.Form1Instance.num_of_preset_data = nodeCount;

                for (int i = 1; i <= nodeCount; i++)
                {
                    node = nodeList[i - 1];
                    MainForm.Form1Instance.presetList_Add = ((XmlElement)node).InnerText;
                    // The element text is both passed to presetList_Add and kept as the preset's
                    // Name, so the list and preset_data stay aligned by position.
                    MainForm.Form1Instance.preset_data[i].Name = ((XmlElement)node).InnerText;

                    attrs = node.Attributes;
                    for (int j = 0; j < attrs.Count; j++)
                    {
                        // Attributes are matched by name, so their order in the file does not
                        // matter; unknown attributes are ignored, and a missing one leaves
                        // whatever value that slot already held.
                        switch (attrs[j].Name)
                        {
                            case "PanTiltValid":
                                if (attrs[j].InnerXml == "1")
                                {
                                    MainForm.Form1Instance.preset_data[i].PanTiltValid = true;
                                }
                                else
                                {
                                    MainForm.Form1Instance.preset_data[i].PanTiltValid = false;
                                }
                                break;
                            case "PanPosition":
                                MainForm.Form1Instance.preset_data[i].PanPosition = Int32.Parse(attrs[j].InnerXml);
                               break;
                            case "TiltPosition":
                                MainForm.Form1Instance.preset_data[i].TiltPosition = Int32.Parse(attrs[j].InnerXml);
                                break;
                            case "DeciZoomPosition":
                                MainForm.Form1Instance.preset_data[i].DeciZoomPosition = Int32.Parse(attrs[j].InnerXml);
                                break;
                        }
                    }
                }
            }
            else
            {
                return (-1);
            }


            return 0;
        }

        /// <summary>
        /// Counterpart of readPreset: list item i and preset_data[i] are written together as one
        /// PRESET element, so reading the file back restores them at the same index.
        /// </summary>
        public int writePreset(String fileName)
        {
            int preSetListCount = MainForm.Form1Instance.presetList.Items.Count;

            PresetData_with_Name dat;
            string str;

            dat = default(PresetData_with_Name);

            XmlDocument xmlDocs = new XmlDocument();

            XmlDeclaration xmldecl = xmlDocs.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlNode root = xmlDocs.CreateElement("preset");
            xmlDocs.AppendChild(xmldecl);
            xmlDocs.AppendChild(root);

            // Starting at 1 skips presetList item 0, so a list of n items writes n-1 presets,
            // which readPreset places back at indices 1 through n-1.
            for (int i = 1; i < preSetListCount; i++)
            {
                // The cast requires every saved list item to be a string; any other item type
                // throws here.
                str = (string)MainForm.Form1Instance.presetList.Items[i];
                var node = xmlDocs.CreateElement("PRESET");
                node.InnerText = str;
                dat.PanTiltValid = MainForm.Form1Instance.preset_data[i].PanTiltValid;
                dat.PanPosition = MainForm.Form1Instance.preset_data[i].PanPosition;
                dat.TiltPosition = MainForm.Form1Instance.preset_data[i].TiltPosition;
                dat.DeciZoomPosition = MainForm.Form1Instance.preset_data[i].DeciZoomPosition;
                if (dat.PanTiltValid)
                {
                    node.SetAttribute("PanTiltValid", "1");
                }
                else
                {
                    node.SetAttribute("PanTiltValid", "0");
                }
                node.SetAttribute("PanPosition", dat.PanPosition.ToString());
                node.SetAttribute("TiltPosition", dat.TiltPosition.ToString());
                node.SetAttribute("DeciZoomPosition", dat.DeciZoomPosition.ToString());
                root.AppendChild(node);
            }

            xmlDocs.Save(fileName);
            return 0;
        }
        /// <summary>
        /// Reverses character by character, so "abc" gives "cba" and an empty string gives an empty
        /// string; a null input throws when Length is read.
        /// </summary>
        public string reverseString(string instr_)
        {
            string revStr = "";
            for (int i = (instr_.Length - 1); i >= 0; i--)
            {
                revStr += instr_.Substring(i, 1);
            }
            return revStr;
        }

        /// <summary>
        /// With append true, each input character is preceded by one random digit from 0 to 9,
        /// doubling the length: "ab" may become "3a8b". With append false, it keeps every second
        /// character starting at index 1, so "3a8b" gives "ab". Because each added digit is exactly
        /// one character, the two modes are inverses.
        /// </summary>
        public string randomAppend_Delete(string instr_, Boolean append)
        {
            string outStr = "";
            int randInt;
            // A new Random is created on each call, so the digits only need to fill positions and
            // are never read back.
            System.Random rnd = new System.Random();

            if (append)
            {
                for (int charCount = 0; charCount < instr_.Length; charCount++)
                {
                    randInt = rnd.Next(10);
                    outStr += randInt + instr_.Substring(charCount, 1);
                }
            }
            else
            {
                // Integer division drops a trailing odd character: a five-character input yields
                // the characters at indices 1 and 3 only.
                for (int charCount = 0; charCount < instr_.Length / 2; charCount++)
                {
                    outStr += instr_.Substring(1 + (2 * charCount), 1);
                }
            }
            return outStr;
        }


    }
}

/*
 * Exercises program 001's preset list, screen capture and history window through Controller001
 * against a local Camera. It checks both what the camera receives and what the program writes to
 * preset.xml and the Saved_ files. Row 0 of presetList is the new-save entry, so stored presets
 * start at row 1, and preset_data is read at the same index as the list row.
 */
extern alias p001;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CameraStub;
using p001::WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    /// <summary>Program 001's presets, screen capture and history against the camera stand-in.</summary>
    public class PresetCaptureTests
    {
        /// <summary>
        /// Recalls a preset the way a user does: it selects the row, then raises the list's
        /// OnDoubleClick by reflection.
        /// </summary>
        private static void Recall(Controller001 app, int row)
        {
            app.Form.presetList.SelectedIndex = row;
            Ui.Invoke(app.Form.presetList, "OnDoubleClick", EventArgs.Empty);
        }

        [Fact]
        public void PresetSavedOnAFreshStartIsRecalledEditedKeptAndDeleted()
        {
            using (var camera = new Camera(0))
            {
                var app = new Controller001();
                Assert.True(app.Receive(camera.Port));
                // Holding button_RIGHT for 1 s and button_Tzoom for 0.5 s moves Pan and DeciZoom
                // away from their starting values.
                Ui.Press(app.Form, "button_RIGHT", 1000);
                Ui.Press(app.Form, "button_Tzoom", 500);
                int pan = camera.Pan, zoom = camera.DeciZoom;
                Assert.True(pan > 0 && zoom > 10);

                // Saving while row 0 is selected appends a row labelled with the position, with
                // zoom shown in tenths, so a DeciZoom of 35 reads ZOOM: 3.5.
                app.Form.presetList.SelectedIndex = 0;
                Ui.Click(app.Form, "button_Preset_Save");
                Assert.Equal(2, app.Form.presetList.Items.Count);
                Assert.Equal("PAN: " + pan + ", TILT: 0, ZOOM: " + zoom / 10.0, app.Form.presetList.Items[1]);

                Ui.Click(app.Form, "button_Center");
                Assert.True(Ui.Until(() => camera.Pan == 0));
                // After centring, recalling row 1 must drive the camera back to the saved pan and
                // zoom.
                Recall(app, 1);
                Assert.True(Ui.Until(() => camera.Pan == pan && camera.DeciZoom == zoom));

                // Armed before the edit button is clicked. It renames row 1 and sets pan to -20,
                // and the recall that follows shows the edited pan is the one sent.
                Ui.Dialog edit = Ui.OnDialog("presetEdit", form =>
                {
                    Ui.Find<TextBox>(form, "textBox_PresetName").Text = "edited";
                    Ui.Find<NumericUpDown>(form, "numericUpDown_Pan").Value = -20;
                    Ui.Click(form, "button_Save");
                });
                Ui.Click(app.Form, "button_Preset_Edit");
                Assert.True(edit.Seen);
                Assert.Equal("edited", app.Form.presetList.Items[1]);
                Recall(app, 1);
                Assert.True(Ui.Until(() => camera.Pan == -20));

                // Close writes preset.xml. The second Controller001 keeps that file because fresh
                // is false, so the reload shows that name, pan and zoom survived a restart.
                app.Close();
                Assert.Contains("edited", File.ReadAllText(Ui.ProgramFolder + "preset.xml"));
                using (var again = new Controller001(fresh: false))
                {
                    Assert.Equal(new object[] { "(新規保存)", "edited" }, again.Form.presetList.Items.Cast<object>());
                    Assert.Equal(-20, again.Form.preset_data[1].PanPosition);
                    Assert.Equal(zoom, again.Form.preset_data[1].DeciZoomPosition);

                    // Deleting the only preset must leave just the new-save row and set
                    // num_of_preset_data to 0.
                    again.Form.presetList.SelectedIndex = 1;
                    Ui.Click(again.Form, "button_Preset_Delete");
                    Assert.Single(again.Form.presetList.Items);
                    Assert.Equal(0, again.Form.num_of_preset_data);
                }
            }
        }

        [Fact]
        public void PresetsStopAtNinetyNineRowsAfterTheNewSaveEntry()
        {
            // The file holds presets p1 to p98, each with a pan equal to its number; together with
            // the new-save row they fill 99 list rows.
            Ui.DeleteProgramFiles("setting_receive.xml");
            File.WriteAllText(Ui.ProgramFolder + "preset.xml", "<preset>" + string.Concat(Enumerable.Range(1, 98).Select(i =>
                "<PRESET PanTiltValid=\"1\" PanPosition=\"" + i + "\" TiltPosition=\"0\" DeciZoomPosition=\"10\">p" + i + "</PRESET>")) + "</preset>");
            using (var camera = new Camera(0))
            using (var app = new Controller001(fresh: false))
            {
                Assert.Equal(99, app.Form.presetList.Items.Count);
                Assert.True(app.Receive(camera.Port));
                // Two saves at this size: the first adds preset 99 to make 100 rows. The second
                // must be refused, so the count stays at 99 and row 98 still holds p98's pan of
                // 98.
                for (int i = 0; i < 2; i++)
                {
                    app.Form.presetList.SelectedIndex = 0;
                    Ui.Click(app.Form, "button_Preset_Save");
                }
                Assert.Equal(100, app.Form.presetList.Items.Count);
                Assert.Equal(99, app.Form.num_of_preset_data);
                Assert.Equal(98, app.Form.preset_data[98].PanPosition);
            }
        }

        [Fact]
        public void CaptureSavesTheScreenAsJpegKeepsTenAndHistoryListsIt()
        {
            // Ten older captures named Saved_20000101000000 to Saved_20000101000009 are made
            // first, so a new capture must push out the oldest to keep ten.
            Ui.DeleteProgramFiles("Saved_*");
            for (int i = 0; i < 10; i++)
                new Bitmap(16, 9).Save(Ui.ProgramFolder + "Saved_2000010100000" + i + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                Assert.True(app.Receive(camera.Port));
                Ui.Click(app.Form, "button1");
                // For these names, name order is time order: the new capture sorts last and
                // Saved_20000101000000 is the one that must be gone.
                string[] saved = Directory.GetFiles(Ui.ProgramFolder, "Saved_*").OrderBy(f => f).ToArray();
                Assert.Equal(10, saved.Length);
                Assert.DoesNotContain(Ui.ProgramFolder + "Saved_20000101000000.jpg", saved);
                string capture = saved.Last();
                // The new capture's name must be Saved_ followed by 14 digits that begin with 20.
                Assert.Matches(@"Saved_20\d{12}\.jpg$", capture);
                using (var image = Image.FromFile(capture))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                    Assert.Equal(640, image.Width);
                    // The JPEG must be the full 640-pixel-wide picture, with the orange mark's
                    // mean column between 300 and 340.
                    Assert.InRange(Controller001.MarkX(image), 300, 340);
                }

                // History must list the ten files now on disk, the new capture among them.
                string[] listed = Ui.History(app.Form, "button_History");
                Assert.Contains(capture, listed);
                Assert.Equal(10, listed.Length);
            }
            // Cleanup runs after the using block, so the form has closed before the files are
            // deleted.
            Ui.DeleteProgramFiles("Saved_*");
        }
    }
}

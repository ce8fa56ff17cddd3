/*
 * Preset helpers: two factory methods build preset records from a pan/tilt flag, pan, tilt, zoom
 * and an optional name. deletePreset removes one entry from MainForm's preset_data array and from
 * presetList together, keeping num_of_preset_data in step.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
   // プリセットに関連するクラス共通の処理をまとめたクラス
    internal class presetClass
    {
        // 結果としてpresetdata_without_nameを返す
        public PresetData_without_Name returnPresetData_without_Name(bool PantiltValid_, int PanPosition_, int TiltPosition_, int DeciZoomPosition_){
        return new PresetData_without_Name { PanTiltValid = PantiltValid_, PanPosition = PanPosition_, TiltPosition = TiltPosition_, DeciZoomPosition = DeciZoomPosition_ };
        }

        // 結果としてPresetData_with_Nameを返す
        public PresetData_with_Name returnPresetData_with_Name(bool PantiltValid_, int PanPosition_, int TiltPosition_, int DeciZoomPosition_,string Name_){
            return new PresetData_with_Name { PanTiltValid = PantiltValid_, PanPosition = PanPosition_, TiltPosition = TiltPosition_, DeciZoomPosition = DeciZoomPosition_, Name = Name_ };
        }

        // プリセットの削除
        public void deletePreset(int selected_){
            // Index 0 is never deleted; any value below 1 leaves everything unchanged.
            if(selected_ >0){

                // プリセットデータを削除
                for (int i = selected_; i < MainForm.Form1Instance.num_of_preset_data; i++)
                {
                    MainForm.Form1Instance.preset_data[i] = MainForm.Form1Instance.preset_data[i + 1];
                }

                // リストボックスから選択項目を削除
                MainForm.Form1Instance.presetList.Items.RemoveAt(selected_);

                // 使用されていないプリセットを削除
                MainForm.Form1Instance.preset_data[MainForm.Form1Instance.num_of_preset_data] = returnPresetData_with_Name(false, 0, 0, 0, "");

                // プリセットを削除したのでプリセット数を１小さくする
                MainForm.Form1Instance.num_of_preset_data--;
                }
            }
        
        }
}

/*
 * Helpers for DirectSound audio: createWavFormat builds a PCM WaveFormat whose derived sizes feed
 * createBufferDescription, and saveWavFileName picks an unused numbered .wav name.
 */
using System;
using Microsoft.DirectX.DirectSound;
namespace WindowsFormsApplication1
{
    class wavClass
{
        /// <summary>
        /// 音声フォーマットを返す
        /// </summary>
        /// <param name="channels">チャンネル数</param>
        /// <param name="samplesPerSecond">サンプルレート</param>
        /// <param name="bitsPerSample">量子化ビット</param>
        /// <returns></returns>
        public Microsoft.DirectX.DirectSound.WaveFormat createWavFormat(short channels_, int samplesPerSecond_, short bitsPerSample_)
        {
            Microsoft.DirectX.DirectSound.WaveFormat wf = new Microsoft.DirectX.DirectSound.WaveFormat();
            wf.FormatTag = WaveFormatTag.Pcm;				//PCMフォーマットを使用する
            wf.Channels = channels_;
            wf.SamplesPerSecond = samplesPerSecond_;

            wf.BitsPerSample = bitsPerSample_;

            // Bytes per sample frame: 2 channels at 16 bits give 2 * (16 / 8) = 4; integer
            // division makes sizes under 8 bits give 0.
            wf.BlockAlign = (short)(wf.Channels * (wf.BitsPerSample / 8));
            // With that block of 4, a rate of 44100 samples per second gives 176400 bytes per
            // second.
            wf.AverageBytesPerSecond = wf.BlockAlign * wf.SamplesPerSecond;
            return wf;
        }

        /// <summary>
        /// 音声フォーマットからバッファの設定を返す
        /// </summary>
        /// <param name="wf">DirectXの音声データフォーマット（WaveFormat）</param>
        /// <returns></returns>
        public Microsoft.DirectX.DirectSound.BufferDescription createBufferDescription(Microsoft.DirectX.DirectSound.WaveFormat wf)
        {
            BufferDescription desc = new BufferDescription();
            // Two seconds of audio, 176400 * 2 = 352800 bytes for the format above; GlobalFocus
            // keeps the buffer audible when another application has focus.
            desc.BufferBytes = wf.AverageBytesPerSecond * 2;
            desc.ControlVolume = true;
            desc.Format = wf;
            desc.GlobalFocus = true;

            return desc;
        }


        /// <summary>
        /// まだ存在しない名前を取得する
        /// </summary>
        /// <param name="dir_">文字列 録音保存先</param>
        /// <returns></returns>
        public String saveWavFileName(string dir_)
{
            String ret;
            int cnt;

            ret = dir_;
            // Counts up from 1 until received{n}.wav is absent, e.g. with received1 and received2
            // present it returns received3; dir_ is joined without a separator, so it must end
            // with one.
            for (cnt = 1; true; cnt++)
            {
                if (!(System.IO.File.Exists(ret + "received" + cnt + ".wav")))
                { break; }
            }

            return dir_ + "received" + cnt + ".wav";
        }
}
}

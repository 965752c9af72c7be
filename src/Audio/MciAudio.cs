/*
 * Plays a file through the Windows MCI string interface in winmm.dll, sending text commands such
 * as open, play, stop, status and setaudio. Each instance addresses its own device by an alias.
 * The Opened and ShouldBePlaying flags it keeps are what drive the fade and test timers of the
 * base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BeldaLia.Alarm3.Core.Audio
{
    public class MciAudio : Audio
    {
        protected string MediaId;

        [DllImport("winmm.dll")]
        private static extern long mciSendString(string strCommand, StringBuilder strReturn, int iReturnLength, IntPtr hwndCallback);

        public MciAudio()
        {
            // A new GUID per instance keeps the alias unique, so two players do not address the
            // same device.
            MediaId = Guid.NewGuid().ToString();
        }

        public MciAudio(int maxVol) : this()
        {
            MaxVolume = maxVol;
        }

        public override void Close()
        {
            mciSendString("close " + MediaId, null, 0, IntPtr.Zero);
            Fader.Enabled = false;
            Opened = false;
            ShouldBePlaying = false;
        }

        public override bool IsPlaying
        {
            get { return Status == "playing"; }
        }

        public override void Open(string filename)
        {
            if (Opened || !System.IO.File.Exists(filename))
                return;

            // Quoting the path passes a file name that contains spaces as one argument.
            mciSendString(string.Format("open \"{0}\" alias {1}", filename, MediaId), null, 0, IntPtr.Zero);
            Opened = true;
        }

        public override void Play(bool repeat)
        {
            if (!Opened) return;

            // Every play starts at MaxVolume; when fading in, the fader lowers the volume again in
            // the same tick.
            Volume = MaxVolume;
            mciSendString(string.Format(repeat ? "play {0} REPEAT" : "play {0}", MediaId), null, 0, IntPtr.Zero);
            ShouldBePlaying = true;
        }
        public override void Stop()
        {
            mciSendString(string.Format("stop {0}", MediaId), null, 0, IntPtr.Zero);
            ShouldBePlaying = false;
        }

        public override int Volume
        {
            get
            {
                var buffer = new StringBuilder(256);
                // MCI writes the volume as text into the buffer, and that text is parsed as an
                // int.
                mciSendString(string.Format("status {0} volume", MediaId), buffer, 256, IntPtr.Zero);
                return Convert.ToInt32(buffer.ToString());
            }
            set
            {
                // Values above 1000 are ignored, and the device keeps its previous volume.
                if (value <= 1000)
                {
                    mciSendString(string.Format("setaudio {0} volume to {1}", MediaId, value), null, 0, IntPtr.Zero);
                }
            }
        }

        private string Status
        {
            get
            {
                var buffer = new StringBuilder(128);
                mciSendString(string.Format("status {0} mode", MediaId), buffer, buffer.Capacity, IntPtr.Zero);
                return buffer.ToString();
            }
        }
    }
}

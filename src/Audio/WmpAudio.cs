/*
 * Plays through a hosted Windows Media Player control, mapping the base class members onto the
 * control's URL, controls and settings. autoStart is turned off so that setting the URL in Open
 * loads a file without playing it until Play is called.
 */
using AxWMPLib;
using BeldaLia.Alarm3.Core.Settings;

using System.IO;

namespace BeldaLia.Alarm3.Core.Audio
{
    public class WmpAudio : Audio
    {
        private readonly AxWindowsMediaPlayer _wmp;

        public WmpAudio(AxWindowsMediaPlayer player)
        {
            _wmp = player;
            _wmp.settings.autoStart = false;
        }

        public WmpAudio(AxWindowsMediaPlayer player, int maxVol) : this(player)
        {
            MaxVolume = maxVol;
        }

        public override void Open(string filename)
        {
            if (Opened || !File.Exists(filename))
            {
                return;
            }
            _wmp.URL = filename;
           
            Opened = true;
        }

        public override void Close()
        {
            _wmp.Ctlcontrols.stop();
            Fader.Enabled = false;
            Opened = false;
            ShouldBePlaying = false;
        }

        public override void Play(bool repeat)
        {
            if (!Opened)
            {
                return;
            }
            Volume = MaxVolume;
            _wmp.settings.setMode("loop", repeat);
            _wmp.Ctlcontrols.play();
            ShouldBePlaying = true;
        }

        public override void Stop()
        {
            // Pausing rather than stopping lets the next Play resume from the same position.
            _wmp.Ctlcontrols.pause();
            ShouldBePlaying = false;
        }

        public override int Volume
        {
            // The control's volume runs from 0 to 100, so it is scaled by 10 to match MaxVolume.
            // For example, 750 sets 75 and reads back as 750, while 755 also sets 75.
            get { return (_wmp.settings.volume)*10; }
            set 
            {
                _wmp.settings.volume = value / 10; 
            }
        }

        public override bool IsPlaying
        {
            get
            {
                return (_wmp.playState == WMPLib.WMPPlayState.wmppsPlaying);
            }
        }
    }
}

// Stand-in for the Windows Media Player ActiveX control's interop (AxWMPLib), which does not exist
// on this machine. It keeps the player's state and plays no sound.
using System.Collections.Generic;
using WMPLib;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer
    {
        private string _url = string.Empty;

        public AxWindowsMediaPlayer()
        {
            settings = new PlayerSettings();
            Ctlcontrols = new PlayerControls(this);
        }

        public PlayerSettings settings { get; }
        public PlayerControls Ctlcontrols { get; }
        public WMPPlayState playState { get; internal set; } = WMPPlayState.wmppsStopped;

        /// <summary>
        /// Setting a URL stops what was playing, and starts the new one when autoStart is on.
        /// </summary>
        public string URL
        {
            get { return _url; }
            set
            {
                _url = value ?? string.Empty;
                playState = WMPPlayState.wmppsStopped;
                if (settings.autoStart)
                {
                    Ctlcontrols.play();
                }
            }
        }
    }

    public class PlayerSettings
    {
        private readonly Dictionary<string, bool> _modes = new Dictionary<string, bool>();
        private int _volume = 100;

        public bool autoStart { get; set; } = true;

        /// <summary>
        /// Kept within 0 to 100, as the control does.
        /// </summary>
        public int volume
        {
            get { return _volume; }
            set { _volume = value < 0 ? 0 : value > 100 ? 100 : value; }
        }

        public void setMode(string mode, bool on)
        {
            _modes[mode] = on;
        }

        public bool getMode(string mode)
        {
            return _modes.TryGetValue(mode, out var on) && on;
        }
    }

    public class PlayerControls
    {
        private readonly AxWindowsMediaPlayer _player;

        internal PlayerControls(AxWindowsMediaPlayer player)
        {
            _player = player;
        }

        public void play()
        {
            if (_player.URL.Length != 0)
            {
                _player.playState = WMPPlayState.wmppsPlaying;
            }
        }

        public void pause()
        {
            if (_player.playState == WMPPlayState.wmppsPlaying)
            {
                _player.playState = WMPPlayState.wmppsPaused;
            }
        }

        public void stop()
        {
            _player.playState = WMPPlayState.wmppsStopped;
        }
    }
}

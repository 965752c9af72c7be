// Stand-in for the play states of the Windows Media Player control's interop (WMPLib).
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsStopped,
        wmppsPaused,
        wmppsPlaying
    }
}

/*
 * Plays beep.wav from the application's folder on each tick of a Windows Forms timer, using its
 * own MciAudio player. The default 500 ms interval gives 120 beeps per minute until Interval is
 * changed.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

#endregion

// ReSharper disable once CheckNamespace
namespace BeldaLia.Alarm3.Core.Audio;

public class Beeper
{
    private readonly Timer _beeper;
    private readonly MciAudio _beepPlayer;

    [ExcludeFromCodeCoverage]
    public Beeper()
    {
        _beeper = new Timer();
        _beeper.Tick += Beeper_Tick;
        _beeper.Interval = 500;
        _beepPlayer = new MciAudio();
    }

    [ExcludeFromCodeCoverage]
    private void Beeper_Tick(object sender, EventArgs e)
    {
        Beep();
    }

    public bool Start()
    {
        _beeper.Start();
        return _beeper.Enabled;
    }

    public bool Stop()
    {
        _beeper.Stop();
        return !_beeper.Enabled;
    }

    public void Beep()
    {
        // MciAudio.Open returns early while a file is open, so closing first makes every beep
        // reopen the file and start from its beginning. If beep.wav is missing, both Open and Play
        // do nothing.
        if (_beepPlayer.IsOpen())
        {
            _beepPlayer.Close();
        }

        _beepPlayer.Open(Application.StartupPath + "\\beep.wav");
        _beepPlayer.Play(false);
    }

    [ExcludeFromCodeCoverage]
    public int Interval 
    {
        get { return _beeper.Interval; }
        set { _beeper.Interval = value; }
    }

    [ExcludeFromCodeCoverage]
    public bool Enabled
    {
        get { return _beeper.Enabled; }
        set { _beeper.Enabled = value; }
    }
}

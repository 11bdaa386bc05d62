/*
 * Puts an AudioPlayerExpress into a Windows Forms ToolStrip by wrapping its element host, and
 * forwards the playback methods and properties to that player. AudioPlayer is looked up again on
 * each access, so every member relies on the host's Child still being an AudioPlayerExpress.
 */
namespace Nucleo.Windows.Integration
{
    using Nucleo.Windows.Elements;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class AudioPlayerExpressToolstripHost : ToolStripControlHost
    {
        public AudioPlayerExpressToolstripHost(AudioPlayerExpressElementHost audioPlayer) : base(audioPlayer)
        {
        }

        public void Pause()
        {
            this.AudioPlayer.Pause();
        }

        public void Play()
        {
            this.AudioPlayer.Play();
        }

        public void Stop()
        {
            this.AudioPlayer.Stop();
        }

        public string AudioFileName
        {
            get
            {
                return this.AudioPlayer.AudioFileName;
            }
            set
            {
                this.AudioPlayer.AudioFileName = value;
            }
        }

        public AudioPlayerExpress AudioPlayer
        {
            get
            {
                // The cast holds because the constructor only accepts this host type. The as
                // yields null if the host's Child has been replaced with another element.
                return (((AudioPlayerExpressElementHost) base.Control).Child as AudioPlayerExpress);
            }
        }

        public Uri Url
        {
            get
            {
                return this.AudioPlayer.Url;
            }
            set
            {
                this.AudioPlayer.Url = value;
            }
        }
    }
}

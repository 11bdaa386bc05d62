/*
 * A WPF user control that plays one audio Uri through its MediaPlayer element, with Play, Pause
 * and Stop buttons routed to the public methods of the same names. Url only stores the source, and
 * Play copies it into the player when it differs from the current one. Play also fills the
 * file-name label from the Uri's path while that label is empty. Each playback method does nothing
 * while MediaPlayer is null.
 */
namespace Nucleo.Windows.Elements
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;

    public partial class AudioPlayerExpress : UserControl
    {
        /// <summary>
        /// Backing store for Url; it stays null until a caller sets it, and Play throws while it is
        /// null.
        /// </summary>
        private Uri _url = null;

        public AudioPlayerExpress()
        {
            this.InitializeComponent();
        }

        public void Pause()
        {
            if (this.MediaPlayer != null)
            {
                this.MediaPlayer.Pause();
            }
        }

        /// <summary>
        /// A new Url replaces the source; the same Url resumes where Pause left it.
        /// </summary>
        public void Play()
        {
            if (this.MediaPlayer != null)
            {
                if (this.Url == null)
                {
                    // This check runs only when a player exists, so a missing Url never throws
                    // before the player is available.
                    throw new ArgumentNullException("Url");
                }
                if (this.MediaPlayer.Source != this.Url)
                {
                    this.MediaPlayer.Source = this.Url;
                }
                this.MediaPlayer.Play();
                // Example: a Url whose path ends in /music/song.mp3 gives the label "song.mp3",
                // while a name the caller set earlier is kept.
                if (string.IsNullOrEmpty(this.AudioFileName))
                {
                    this.AudioFileName = Path.GetFileName(this.Url.AbsolutePath);
                }
            }
        }

        public void Stop()
        {
            if (this.MediaPlayer != null)
            {
                this.MediaPlayer.Stop();
            }
        }

        private void PauseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Pause();
        }

        private void PlayButton_Click(object sender, RoutedEventArgs e)
        {
            this.Play();
        }

        private void StopButton_Click(object sender, RoutedEventArgs e)
        {
            this.Stop();
        }

        public string AudioFileName
        {
            get
            {
                return this.AudioFileNameLabel.Content.ToString();
            }
            set
            {
                this.AudioFileNameLabel.Content = value;
            }
        }

        /// <summary>
        /// Setting Url does not change what is playing; the new source takes effect at the next
        /// Play.
        /// </summary>
        public Uri Url
        {
            get
            {
                return this._url;
            }
            set
            {
                this._url = value;
            }
        }
    }
}

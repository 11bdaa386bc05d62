/*
 * Plays the video at Url in a media element driven by three button handlers; Play loads Url only
 * when it differs from the current source, then shows the file name.
 */
namespace Nucleo.Windows.Elements
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;

    public partial class VideoPlayer : UserControl
    {
        private Uri _url = null;

        /// <summary>
        /// Loads the layout; the buttons play, pause and stop the Url.
        /// </summary>
        public VideoPlayer()
        {
            this.InitializeComponent();
        }

        private void PauseButton_Click(object sender, RoutedEventArgs e)
        {
            this.MediaPlayer.Pause();
        }

        private void PlayButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.Url == null)
            {
                // Playing with no Url set throws instead of doing nothing.
                throw new ArgumentNullException("Url");
            }
            // Keeping an unchanged source makes play after pause resume rather than restart.
            if (this.MediaPlayer.Source != this.Url)
            {
                this.MediaPlayer.Source = this.Url;
            }
            this.MediaPlayer.Play();
            this.VideoName.Content = Path.GetFileName(this.Url.AbsolutePath);
        }

        private void StopButton_Click(object sender, RoutedEventArgs e)
        {
            this.MediaPlayer.Stop();
        }

        public Uri Url
        {
            get
            {
                return this._url;
            }
            set
            {
                // A new Url takes effect at the next play.
                this._url = value;
            }
        }
    }
}

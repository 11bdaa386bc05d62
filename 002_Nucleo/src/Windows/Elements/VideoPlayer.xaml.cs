namespace Nucleo.Windows.Elements
{
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;

    public partial class VideoPlayer : UserControl
    {
        /// <summary>
        /// Only loads the layout; the buttons have no handlers attached.
        /// </summary>
        public VideoPlayer()
        {
            this.InitializeComponent();
        }
    }
}

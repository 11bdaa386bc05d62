/*
 * A user control with no code of its own beyond loading its markup.
 */
namespace Nucleo.Windows.Elements
{
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;

    public partial class ExtendedVideoPlayer : UserControl
    {
        public ExtendedVideoPlayer()
        {
            this.InitializeComponent();
        }
    }
}

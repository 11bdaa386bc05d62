/*
 * A Windows Forms control that hosts a new AudioPlayerExpress, so Forms layouts can place the WPF
 * player.
 */
namespace Nucleo.Windows.Integration
{
    using Nucleo.Windows.Elements;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms.Integration;

    public class AudioPlayerExpressElementHost : ElementHost
    {
        public AudioPlayerExpressElementHost()
        {
            base.Child = new AudioPlayerExpress();
        }
    }
}

/*
 * Wraps a control from one UI framework in the other's host: a WPF control in an ElementHost for
 * Windows Forms, and a Forms control in a WindowsFormsHost for WPF. Each call creates a new host.
 */
namespace Nucleo.Windows.UI
{
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;

    public static class ControlExtensions
    {
        public static System.Windows.Forms.Control ToElementHost(this System.Windows.Controls.Control control)
        {
            return new ElementHost { Child = control };
        }

        public static UIElement ToWindowsHost(this System.Windows.Forms.Control control)
        {
            return new WindowsFormsHost { Child = control };
        }
    }
}

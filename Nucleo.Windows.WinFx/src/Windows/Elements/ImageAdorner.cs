/*
 * Draws an optional image in the adorner layer over an element, placed at the bottom-right corner
 * of the adorner's desired size. With no image set, only the base rendering runs. Setting Image
 * only stores it, so the new image appears at the next render.
 */
namespace Nucleo.Windows.Elements
{
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Media;

    public class ImageAdorner : Adorner
    {
        private ImageSource _image = null;

        public ImageAdorner(UIElement adornedElement) : base(adornedElement)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (this.Image == null)
            {
                base.OnRender(drawingContext);
            }
            else
            {
                // Example: a desired size of 100×50 and a 16×16 image give a rectangle at (84,
                // 34), 16 wide and 16 high.
                Rect rect = new Rect(base.DesiredSize.Width - this.Image.Width, base.DesiredSize.Height - this.Image.Height, this.Image.Width, this.Image.Height);
                drawingContext.DrawImage(this.Image, rect);
                base.OnRender(drawingContext);
            }
        }

        public ImageSource Image
        {
            get
            {
                return this._image;
            }
            set
            {
                this._image = value;
            }
        }
    }
}

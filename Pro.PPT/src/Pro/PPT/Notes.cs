/*
 * Collects the shapes of a slide's notes page and concatenates the text of its body placeholders.
 */
using System.Collections.Generic;
using System.Linq;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace Pro.PPT
{
    public class Notes
    {
        private readonly IEnumerable<Shape> _shapes;

        /// <summary>
        /// Text is re-read from COM on every access; the result is an empty string when no shape is
        /// a body placeholder.
        /// </summary>
        public string AllText => string.Join(string.Empty, _shapes.Where(s => s.IsPlaceHolder).Select(s => s.Text));

        internal Notes(PowerPoint.SlideRange notes) => _shapes = notes.Shapes.OfType<PowerPoint.Shape>().Select(s => new Shape(s)).ToArray();
    }
}

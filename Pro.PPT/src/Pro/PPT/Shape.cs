/*
 * Wraps one COM shape to answer whether it is a body placeholder and to read its text.
 */
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace Pro.PPT
{
    public class Shape
    {
        private readonly PowerPoint.Shape _shape;

        /// <summary>
        /// The &amp;&amp; short-circuits, so PlaceholderFormat is read only for shapes of kind
        /// msoPlaceholder.
        /// </summary>
        public bool IsPlaceHolder => _shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder && _shape.PlaceholderFormat.Type == PowerPoint.PpPlaceholderType.ppPlaceholderBody;
        public string Text => _shape.TextFrame.TextRange.Text;

        internal Shape(PowerPoint.Shape s) => _shape = s;
    }
}

// Stand-in for PowerPoint, which can't run here: reads a real .pptx with DocumentFormat.OpenXml.
using System.Collections;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using P = DocumentFormat.OpenXml.Presentation;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// A slide range of the one notes page.
    /// </summary>
    public class NotesPage : SlideRange
    {
        public Shapes Shapes { get; } = new Shapes();

        internal NotesPage(NotesSlidePart part)
        {
            var shapes = part.NotesSlide.CommonSlideData.ShapeTree.Elements()
                .Where(e => e is P.Shape or P.Picture or P.GroupShape or P.GraphicFrame or P.ConnectionShape);
            Shapes.AddRange(shapes.Select(e => new OpenXmlShape(e)));
        }

        public IEnumerator GetEnumerator()
        {
            yield return this;
        }
    }
}

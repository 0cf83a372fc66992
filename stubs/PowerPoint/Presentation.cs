// Stand-in for PowerPoint, which can't run here: reads a real .pptx with DocumentFormat.OpenXml.
using DocumentFormat.OpenXml.Packaging;
using P = DocumentFormat.OpenXml.Presentation;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Presentation
    {
        private const float EmusPerPoint = 12700;

        private readonly PresentationDocument _document;

        public Slides Slides { get; } = new Slides();
        public Master SlideMaster { get; }

        /// <summary>
        /// Slides in the deck's order; the master's size is the deck's slide size in points.
        /// </summary>
        internal Presentation(string fileName)
        {
            _document = PresentationDocument.Open(fileName, false);
            var presentation = _document.PresentationPart.Presentation;
            SlideMaster = new Master(presentation.SlideSize.Cx / EmusPerPoint, presentation.SlideSize.Cy / EmusPerPoint);
            foreach (var id in presentation.SlideIdList.Elements<P.SlideId>())
                Slides.Add(new Slide((SlidePart)_document.PresentationPart.GetPartById(id.RelationshipId)));
        }

        internal void Close() => _document.Dispose();
    }
}

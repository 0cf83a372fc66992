// Stand-in for PowerPoint, which can't run here: reads a real .pptx with DocumentFormat.OpenXml.
namespace Microsoft.Office.Interop.PowerPoint
{
    public class Application
    {
        private readonly OpenXmlPresentations _presentations = new OpenXmlPresentations();

        public Presentations Presentations => _presentations;

        /// <summary>
        /// Closes every presentation this application opened.
        /// </summary>
        public void Quit() => _presentations.CloseAll();
    }
}

// Stand-in for PowerPoint, which can't run here: reads a real .pptx with DocumentFormat.OpenXml.
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    internal class OpenXmlPresentations : Presentations
    {
        private readonly List<Presentation> _open = new List<Presentation>();

        /// <summary>
        /// Always reads the file without changing it; no window is ever shown.
        /// </summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            var presentation = new Presentation(FileName);
            _open.Add(presentation);
            return presentation;
        }

        internal void CloseAll()
        {
            _open.ForEach(p => p.Close());
            _open.Clear();
        }
    }
}

// Stand-in for PowerPoint, which can't run here: reads a real .pptx with DocumentFormat.OpenXml.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Slides : List<Slide>, Collection
    {
    }
}

// Stand-in for PowerPoint, which can't run here: reads a real .pptx with DocumentFormat.OpenXml.
namespace Microsoft.Office.Interop.PowerPoint
{
    public interface Collection
    {
    }
}

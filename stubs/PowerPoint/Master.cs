// Stand-in for PowerPoint, which can't run here: reads a real .pptx with DocumentFormat.OpenXml.
namespace Microsoft.Office.Interop.PowerPoint
{
    public class Master
    {
        /// <summary>
        /// In points.
        /// </summary>
        public float Width { get; }
        public float Height { get; }

        internal Master(float width, float height)
        {
            Width = width;
            Height = height;
        }
    }
}

// Stand-in for PowerPoint, which can't run here: reads a real .pptx with DocumentFormat.OpenXml.
// Rendering is not rebuilt: Export writes a blank image of the requested size.
using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using SkiaSharp;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Slide : _Slide, SlideShowTransition
    {
        private readonly SlidePart _part;

        internal Slide(SlidePart part)
        {
            _part = part;
            Hidden = part.Slide.Show?.Value == false ? MsoTriState.msoTrue : MsoTriState.msoFalse;
        }

        public SlideShowTransition SlideShowTransition => this;

        /// <summary>
        /// From the slide's show flag.
        /// </summary>
        public MsoTriState Hidden { get; set; }

        public MsoTriState HasNotesPage => _part.NotesSlidePart != null ? MsoTriState.msoTrue : MsoTriState.msoFalse;

        public SlideRange NotesPage => new NotesPage(_part.NotesSlidePart);

        public void Export(string FileName, string FilterName, int ScaleWidth = 0, int ScaleHeight = 0)
        {
            var format = FilterName.ToLowerInvariant() switch
            {
                "jpg" or "jpeg" => SKEncodedImageFormat.Jpeg,
                "png" => SKEncodedImageFormat.Png,
                _ => throw new ArgumentException("Unknown export filter: " + FilterName, nameof(FilterName)),
            };
            using var bitmap = new SKBitmap(ScaleWidth, ScaleHeight);
            bitmap.Erase(SKColors.White);
            using var data = bitmap.Encode(format, 90);
            using var file = File.Create(FileName);
            data.SaveTo(file);
        }
    }
}

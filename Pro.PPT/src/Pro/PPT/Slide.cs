/*
 * Wraps one COM slide: it loads notes at construction when a notes page exists and exports the
 * slide to a uniquely named image file.
 */
using Pro.Common.Mathematics;
using System;
using System.IO;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace Pro.PPT
{
    public class Slide
    {
        private const string DefaultImageExtension = "jpg";

        private readonly PowerPoint.Slide _slide;

        public Notes Notes { get; }

        internal Slide(PowerPoint.Slide slide)
        {
            _slide = slide;

            if (_slide.HasNotesPage == Microsoft.Office.Core.MsoTriState.msoTrue)
                Notes = new Notes(_slide.NotesPage);
        }


        /// <summary>
        /// A new Guid names each file, so repeated exports to one directory get distinct names;
        /// extension doubles as the filter name, e.g. size (640, 360) writes a GUID-named .jpg
        /// through filter jpg at 640 by 360.
        /// </summary>
        public string Export(string targetDirectory, Vector2<int> size, string extension = DefaultImageExtension)
        {
            var imagePath = Path.Combine(targetDirectory, $"{Guid.NewGuid()}.{extension}");

            _slide.Export(imagePath, extension, size.X, size.Y);

            return imagePath;
        }
    }
}

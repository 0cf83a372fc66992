/*
 * Offers a registration check for PowerPoint automation and a lazy iterator that opens a
 * presentation and yields, for each non-hidden slide, an exported image path and its notes text.
 */
using Pro.Common.Mathematics;
using Pro.Common.Utility;
using System;
using System.Collections.Generic;

namespace Pro.PPT
{
    public static class PowerPointCOMHelper
    {
        /// <summary>
        /// GetTypeFromProgID returns null rather than throwing when the ProgID is not registered.
        /// </summary>
        public static bool IsCOMAccessible() => Type.GetTypeFromProgID("Powerpoint.Application") != null;

        /// <summary>
        /// Nothing runs until enumeration starts; PowerPoint stays open until the loop finishes or
        /// the enumerator is disposed, either of which ends the using block.
        /// </summary>
        public static IEnumerable<(string imagePath, string notes)> GetSlideData(string sourcePath, string targetDirectory, Vector2<double> imageSize)
        {
            using (var presentation = new Presentation(sourcePath))
            {
                foreach (var slide in presentation.Slides)
                {
                    // Slides without a notes page yield an empty string instead of null.
                    yield return (slide.Export(targetDirectory, presentation.Size.ScaleToFitSize(imageSize).Cast<int>()), slide.Notes?.AllText ?? string.Empty);
                }
            }
        }
    }
}

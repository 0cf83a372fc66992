/*
 * Builds a small pptx with the Open XML SDK in a temporary directory for each test and runs
 * GetSlideData on it. The tests check that only visible slides are returned and that notes come
 * only from body placeholders. They also check that images are JPEGs scaled to fit the requested
 * box, and that a missing deck throws FileNotFoundException.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Pro.Common.Mathematics;
using Pro.PPT;
using SkiaSharp;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Tests
{
    public class SlideDataTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new directory, and Dispose deletes it together with the deck
        /// and the images written into it.
        /// </summary>
        private readonly string _directory = Directory.CreateTempSubdirectory("slides").FullName;

        public void Dispose() => Directory.Delete(_directory, true);

        private static P.Shape Placeholder(P.PlaceholderValues type, string text) => new P.Shape(
            new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = 2, Name = text }, new P.NonVisualShapeDrawingProperties(),
                new P.ApplicationNonVisualDrawingProperties(new P.PlaceholderShape { Type = type })),
            new P.ShapeProperties(),
            new P.TextBody(new A.BodyProperties(), new A.Paragraph(new A.Run(new A.Text(text)))));

        /// <summary>
        /// The order of calls gives the slide order, because each SlideId is appended to the list.
        /// A notes part is created only when notes are given.
        /// </summary>
        private static void AddSlide(PresentationPart presentation, uint id, bool show, params P.Shape[] notes)
        {
            var slide = presentation.AddNewPart<SlidePart>();
            slide.Slide = new P.Slide(new P.CommonSlideData(new P.ShapeTree())) { Show = show };
            if (notes.Length > 0)
                slide.AddNewPart<NotesSlidePart>().NotesSlide = new P.NotesSlide(new P.CommonSlideData(new P.ShapeTree(notes)));
            presentation.Presentation.SlideIdList.Append(new P.SlideId { Id = id, RelationshipId = presentation.GetIdOfPart(slide) });
        }

        /// <summary>
        /// A 4:3 deck of 720×540 points: a visible slide with notes, a hidden one, and a visible
        /// one without notes.
        /// </summary>
        private string MakeDeck()
        {
            var path = Path.Combine(_directory, "deck.pptx");
            using var document = PresentationDocument.Create(path, DocumentFormat.OpenXml.PresentationDocumentType.Presentation);
            var presentation = document.AddPresentationPart();
            // At 12700 EMU per point, 9144000 by 6858000 EMU is 720 by 540 points, a 4:3 ratio.
            presentation.Presentation = new P.Presentation(new P.SlideIdList(), new P.SlideSize { Cx = 9144000, Cy = 6858000 });
            // Open XML requires slide IDs of 256 or more. The slide-number placeholder holds text
            // that the notes must not include.
            AddSlide(presentation, 256, true, Placeholder(P.PlaceholderValues.SlideNumber, "1"), Placeholder(P.PlaceholderValues.Body, "Speaker notes"));
            AddSlide(presentation, 257, false, Placeholder(P.PlaceholderValues.Body, "Hidden notes"));
            AddSlide(presentation, 258, true);
            return path;
        }

        [Fact]
        public void VisibleSlidesYieldFittedImagesAndBodyNotes()
        {
            // Fitting 720×540 into 1280×720 uses the smaller scale, min(1280/720, 720/540) =
            // 1.333, which gives 960×720.
            var slides = PowerPointCOMHelper.GetSlideData(MakeDeck(), _directory, new Vector2<double>(1280, 720)).ToArray();

            // The hidden slide is skipped. The visible slide without notes gives an empty string,
            // and the slide number "1" is left out.
            Assert.Equal(new[] { "Speaker notes", "" }, slides.Select(s => s.notes));
            foreach (var (imagePath, _) in slides)
            {
                Assert.Equal(".jpg", Path.GetExtension(imagePath));
                using var image = SKBitmap.Decode(imagePath);
                Assert.Equal((960, 720), (image.Width, image.Height));
            }
        }

        [Fact]
        public void MissingDeckIsAnError()
        {
            // ToArray sits inside the lambda, so the exception is caught whether it comes from the
            // call itself or from lazy enumeration.
            Assert.Throws<FileNotFoundException>(() => PowerPointCOMHelper.GetSlideData(Path.Combine(_directory, "missing.pptx"), _directory, new Vector2<double>(1280, 720)).ToArray());
        }
    }
}

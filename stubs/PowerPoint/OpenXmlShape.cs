// Stand-in for PowerPoint, which can't run here: reads a real .pptx with DocumentFormat.OpenXml.
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using Microsoft.Office.Core;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// A shape of a notes page, which is also its own placeholder format, text frame and text
    /// range.
    /// </summary>
    public class OpenXmlShape : Shape, PlaceholderFormat, TextFrame, TextRange
    {
        private const string DrawingUri = "http://schemas.openxmlformats.org/drawingml/2006/";

        private readonly OpenXmlElement _element;
        private readonly P.PlaceholderShape _placeholder;

        internal OpenXmlShape(OpenXmlElement element)
        {
            _element = element;
            // The first child holds the non-visual properties, whatever the kind of shape.
            _placeholder = element.FirstChild?.GetFirstChild<P.ApplicationNonVisualDrawingProperties>()?.PlaceholderShape;
            // Paragraphs are separated by a carriage return, line breaks by a vertical tab.
            Text = string.Join("\r", element.GetFirstChild<P.TextBody>()?.Elements<A.Paragraph>()
                .Select(p => string.Concat(p.Elements().Select(e => e is A.Break ? "\v" : string.Concat(e.Descendants<A.Text>().Select(t => t.Text)))))
                ?? Enumerable.Empty<string>());
        }

        public MsoShapeType Type => _placeholder != null ? MsoShapeType.msoPlaceholder : _element switch
        {
            P.Shape shape => shape.NonVisualShapeProperties?.NonVisualShapeDrawingProperties?.TextBox?.Value == true ? MsoShapeType.msoTextBox : MsoShapeType.msoAutoShape,
            P.Picture => MsoShapeType.msoPicture,
            P.GroupShape => MsoShapeType.msoGroup,
            P.ConnectionShape => MsoShapeType.msoLine,
            _ => ((P.GraphicFrame)_element).Graphic?.GraphicData?.Uri?.Value switch
            {
                DrawingUri + "table" => MsoShapeType.msoTable,
                DrawingUri + "chart" => MsoShapeType.msoChart,
                DrawingUri + "diagram" => MsoShapeType.msoSmartArt,
                _ => MsoShapeType.msoEmbeddedOLEObject,
            },
        };

        public PlaceholderFormat PlaceholderFormat => _placeholder != null ? this : throw new InvalidOperationException("The shape is not a placeholder");

        /// <summary>
        /// A placeholder without a type is an object placeholder; kinds that have no member in
        /// PpPlaceholderType, such as the notes page's slide image, are mixed.
        /// </summary>
        PpPlaceholderType PlaceholderFormat.Type => (_placeholder.Type?.InnerText ?? "obj") switch
        {
            "title" => PpPlaceholderType.ppPlaceholderTitle,
            "body" => PpPlaceholderType.ppPlaceholderBody,
            "ctrTitle" => PpPlaceholderType.ppPlaceholderCenterTitle,
            "subTitle" => PpPlaceholderType.ppPlaceholderSubtitle,
            "obj" => PpPlaceholderType.ppPlaceholderObject,
            "chart" => PpPlaceholderType.ppPlaceholderChart,
            "clipArt" => PpPlaceholderType.ppPlaceholderBitmap,
            "media" => PpPlaceholderType.ppPlaceholderMediaClip,
            "dgm" => PpPlaceholderType.ppPlaceholderOrgChart,
            "tbl" => PpPlaceholderType.ppPlaceholderTable,
            "sldNum" => PpPlaceholderType.ppPlaceholderSlideNumber,
            "hdr" => PpPlaceholderType.ppPlaceholderHeader,
            "ftr" => PpPlaceholderType.ppPlaceholderFooter,
            "dt" => PpPlaceholderType.ppPlaceholderDate,
            "pic" => PpPlaceholderType.ppPlaceholderPicture,
            _ => PpPlaceholderType.ppPlaceholderMixed,
        };

        public TextFrame TextFrame => _element is P.Shape ? this : throw new InvalidOperationException("The shape has no text frame");

        public TextRange TextRange => this;

        public string Text { get; set; }
    }
}

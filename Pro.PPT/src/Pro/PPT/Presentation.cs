/*
 * Starts a PowerPoint application, opens a file without a window, and snapshots its non-hidden
 * slides and slide-master size; disposing quits that application.
 */
using Pro.Common.Components;
using Pro.Common.Mathematics;
using System.Collections.Generic;
using System.Linq;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace Pro.PPT
{
    public class Presentation : DisposableBase
    {
        /// <summary>
        /// Created by the field initializer, so each Presentation gets a PowerPoint Application
        /// object before the constructor body opens the file.
        /// </summary>
        private PowerPoint.Application _application = new PowerPoint.Application();
        public IEnumerable<Slide> Slides { get; }
        public Vector2<double> Size { get; }

        internal Presentation(string path)
        {
            var presentation = _application.Presentations.Open(path, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);

            // ToArray fixes the list at construction, and only slides whose Hidden is exactly
            // msoFalse are wrapped.
            Slides = presentation.Slides.OfType<PowerPoint.Slide>().Where(s => s.SlideShowTransition.Hidden == Microsoft.Office.Core.MsoTriState.msoFalse).Select(s => new Slide(s)).ToArray();
            // Taken from the slide master and later passed to ScaleToFitSize by
            // PowerPointCOMHelper to size each exported image.
            Size = new Vector2<double>(presentation.SlideMaster.Width, presentation.SlideMaster.Height);
        }

        /// <summary>
        /// Quits the application whatever the value of disposeObjects.
        /// </summary>
        protected override void OnDispose(bool disposeObjects)
        {
            _application.Quit();
            _application = null;
        }
    }
}

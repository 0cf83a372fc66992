/*
 * COM view of a slide's show transition, used here only for its Hidden flag.
 */
using Microsoft.Office.Core;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [Guid("91493471-5A91-11CF-8700-00AA0060263B")]
    [TypeIdentifier]
    [ComImport]
    public interface SlideShowTransition
    {
        /// <summary>
        /// Presentation keeps a slide only when this reads exactly msoFalse, so hidden slides are
        /// neither exported nor given notes.
        /// </summary>
        [DispId(2007)]
        MsoTriState Hidden
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2007)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2007)]
            [param: In]
            set;
        }
    }
}

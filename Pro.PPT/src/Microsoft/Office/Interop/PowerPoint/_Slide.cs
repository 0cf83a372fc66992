/*
 * COM view of one slide exposing what Pro.PPT.Slide needs: its show transition, whether it has a
 * notes page, that page's range, and image export.
 */
using Microsoft.Office.Core;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [Guid("9149346A-5A91-11CF-8700-00AA0060263B")]
    [TypeIdentifier]
    [ComImport]
    public interface _Slide
    {
        [DispId(2005)]
        SlideShowTransition SlideShowTransition
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2005)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2022)]
        SlideRange NotesPage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2022)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// FileName is the full output path and FilterName the graphics format; Pro.PPT.Slide
        /// passes its extension string (default jpg) as the filter and the fitted size as
        /// ScaleWidth and ScaleHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2025)]
        void Export([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.BStr)] string FilterName, [In] int ScaleWidth = 0, [In] int ScaleHeight = 0);

        /// <summary>
        /// Pro.PPT.Slide reads NotesPage only when this is msoTrue, leaving its Notes null
        /// otherwise.
        /// </summary>
        [DispId(2043)]
        MsoTriState HasNotesPage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2043)]
            get;
        }
    }
}

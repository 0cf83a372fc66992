/*
 * COM range of slides, here the notes page returned by _Slide.NotesPage; it is enumerable and
 * exposes its Shapes, which Notes filters with OfType so entries that are not Shape are dropped.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [Guid("9149346B-5A91-11CF-8700-00AA0060263B")]
    [TypeIdentifier]
    [DefaultMember("Item")]
    [ComImport]
    public interface SlideRange : IEnumerable
    {
        [DispId(2003)]
        Shapes Shapes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}

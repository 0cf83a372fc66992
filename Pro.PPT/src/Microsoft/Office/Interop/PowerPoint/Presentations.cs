/*
 * COM collection of open presentations, declaring just Open, which loads a file and returns its
 * Presentation.
 */
using Microsoft.Office.Core;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [Guid("91493462-5A91-11CF-8700-00AA0060263B")]
    [TypeIdentifier]
    [DefaultMember("Item")]
    [ComImport]
    public interface Presentations : Collection
    {
        /// <summary>
        /// The optional tri-states default to read-write, not untitled and with a window;
        /// Pro.PPT.Presentation passes msoFalse for WithWindow so the file opens without one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Presentation Open([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] MsoTriState ReadOnly = MsoTriState.msoFalse, [In] MsoTriState Untitled = MsoTriState.msoFalse, [In] MsoTriState WithWindow = MsoTriState.msoTrue);
    }
}

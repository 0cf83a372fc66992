/*
 * Minimal COM view of a placeholder's format, exposing only the read-only placeholder kind (DispId
 * 2003) that Pro.PPT.Shape uses to pick body text placeholders.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [Guid("91493477-5A91-11CF-8700-00AA0060263B")]
    [TypeIdentifier]
    [ComImport]
    public interface PlaceholderFormat
    {
        [DispId(2003)]
        PpPlaceholderType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2003)]
            get;
        }
    }
}

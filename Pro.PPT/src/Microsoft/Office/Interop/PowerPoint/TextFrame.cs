/*
 * COM text frame of a shape; its TextRange property (DispId 2004) is the one step between
 * Shape.TextFrame and the string read by Pro.PPT.Shape.Text.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [Guid("91493484-5A91-11CF-8700-00AA0060263B")]
    [TypeIdentifier]
    [ComImport]
    public interface TextFrame
    {
        [DispId(2004)]
        TextRange TextRange
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2004)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}

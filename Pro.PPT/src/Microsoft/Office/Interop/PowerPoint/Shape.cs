/*
 * COM view of a slide shape with the three read-only properties Pro.PPT.Shape reads: its kind, its
 * placeholder format and its text frame.
 */
using Microsoft.Office.Core;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [Guid("91493479-5A91-11CF-8700-00AA0060263B")]
    [TypeIdentifier]
    [ComImport]
    public interface Shape
    {
        /// <summary>
        /// First step of the chain TextFrame, TextRange, Text behind Pro.PPT.Shape.Text.
        /// </summary>
        [DispId(121)]
        TextFrame TextFrame
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(121)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Pro.PPT.Shape.IsPlaceHolder reads PlaceholderFormat only when this equals
        /// msoPlaceholder.
        /// </summary>
        [DispId(124)]
        MsoShapeType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(124)]
            get;
        }

        [DispId(2005)]
        PlaceholderFormat PlaceholderFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2005)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}

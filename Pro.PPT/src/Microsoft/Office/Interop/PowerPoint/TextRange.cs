/*
 * COM text range whose Text property is DispId 0, the dispatch default member, matching the
 * DefaultMember attribute; both accessors marshal the value as a BSTR.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint
{
    [Guid("9149348F-5A91-11CF-8700-00AA0060263B")]
    [TypeIdentifier]
    [DefaultMember("Text")]
    [ComImport]
    public interface TextRange : Collection
    {
        /// <summary>
        /// Pro.PPT.Notes joins these strings with no separator, so text from adjacent placeholders
        /// runs together.
        /// </summary>
        [DispId(0)]
        string Text
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}

using System.Runtime.InteropServices;

namespace CppSharp.CppParser
{
    /// <summary>
    /// The parser's native source location; CppSharp.Parser.SourceLocation reads its ID.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SourceLocation
    {
        public uint ID;
    }
}

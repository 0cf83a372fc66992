/*
 * Copies a native source location's 32-bit ID into a managed value that can then be read or
 * reassigned.
 */
namespace CppSharp.Parser
{
    public struct SourceLocation
    {
        private uint __ID;

        public unsafe SourceLocation(CppSharp.CppParser.SourceLocation* native)
        {
            // Reads the first four bytes at native, so the pointer must be non-null and valid.
            __ID = *(uint*)native;
        }

        public uint ID
        {
            get
            {
                return __ID;
            }
            set
            {
                __ID = value;
            }
        }
    }
}

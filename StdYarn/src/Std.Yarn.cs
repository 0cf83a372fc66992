/*
 * Defines a fixed 16-byte memory layout holding a pointer at offset 0 and a char at offset 8.
 */
namespace Std.Yarn
{
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct __Internalc__N_std_S__Yarn__W
    {
        [FieldOffset(0)]
        internal global::System.IntPtr _Myptr;

        /// <summary>
        /// The 2-byte char ends at byte 10, so bytes 10 to 15 are padding up to Size 16.
        /// </summary>
        [FieldOffset(8)]
        internal char _Nul;
    }
}

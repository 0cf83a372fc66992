/*
 * Checks that the managed SourceLocation wrapper reads its ID from the native block it wraps, and
 * that the yarn internal struct marshals with the expected size and field offsets.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Tests
{
    public class NativeLayoutTests
    {
        [Fact]
        public unsafe void SourceLocationReadsTheIdFromNativeMemory()
        {
            var native = (CppSharp.CppParser.SourceLocation*)Marshal.AllocHGlobal(sizeof(CppSharp.CppParser.SourceLocation));
            try
            {
                native->ID = 0xCAFE;
                // The u suffix makes the expected value a uint, the type written to native->ID, so
                // Assert.Equal compares values of the same type.
                Assert.Equal(0xCAFEu, new CppSharp.Parser.SourceLocation(native).ID);
            }
            finally
            {
                Marshal.FreeHGlobal((IntPtr)native);
            }
        }

        [Fact]
        public void YarnHasTheSixteenByteNativeLayout()
        {
            var yarn = typeof(Std.Yarn.__Internalc__N_std_S__Yarn__W);
            // A size of 16 with offsets 0 and 8 means _Myptr fills the first 8 bytes and _Nul,
            // with any padding, the last 8.
            Assert.Equal(16, Marshal.SizeOf(yarn));
            Assert.Equal(0, (int)Marshal.OffsetOf(yarn, "_Myptr"));
            Assert.Equal(8, (int)Marshal.OffsetOf(yarn, "_Nul"));
        }
    }
}

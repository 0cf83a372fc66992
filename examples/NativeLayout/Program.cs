/*
 * Writes an ID into unmanaged memory shaped as the parser's native SourceLocation, reads it and
 * sets a new one through the managed SourceLocation wrapper, then prints the marshalled size of
 * the yarn internal struct.
 */
using System;
using System.Runtime.InteropServices;

// Usage: NativeLayout [id] [new id]
uint id = args.Length > 0 ? uint.Parse(args[0]) : 42;
uint newId = args.Length > 1 ? uint.Parse(args[1]) : 7;

unsafe
{
    // AllocHGlobal does not zero the block, so ID is the only field given a value.
    var native = (CppSharp.CppParser.SourceLocation*)Marshal.AllocHGlobal(sizeof(CppSharp.CppParser.SourceLocation));
    try
    {
        native->ID = id;
        var location = new CppSharp.Parser.SourceLocation(native);
        Console.WriteLine($"ID read from native memory: {location.ID}");
        location.ID = newId;
        Console.WriteLine($"ID after setting: {location.ID}");
    }
    finally
    {
        // The wrapper points at this block, so it must not be used after it is freed here.
        Marshal.FreeHGlobal((IntPtr)native);
    }
}

Console.WriteLine($"Native size of the yarn struct: {Marshal.SizeOf<Std.Yarn.__Internalc__N_std_S__Yarn__W>()}");

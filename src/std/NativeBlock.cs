/*
 * Declares a 64-byte sequential value type whose ReleaseNative passes a block pointer to
 * Native.Release as a NativeContext pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace std;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[UnsafeValueType]
[NativeCppClass]
public struct NativeBlock
{
    public unsafe static void ReleaseNative(NativeBlock* block)
    {
        Native.Release((NativeContext*)block);
    }

    private long ptr;
}

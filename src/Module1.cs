using System.Runtime.InteropServices;
using ManagedUI.Interop;
using std;

internal static unsafe class Module1
{
    internal static void bss(NativeObject* owner, InteropHandle* ptr)
    {
        InteropHandle* old = owner->ptr;
        owner->ptr = ptr;
        NativeMemory.Free(old);
    }

    internal static void bdx(NativeContext* context)
    {
        NativeMemory.Free(context->ptr);
        context->ptr = null;
    }
}

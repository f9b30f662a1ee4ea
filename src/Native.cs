/*
 * Frees native pointers held in owner structs and swaps in or clears the stored pointer.
 */
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using std;

internal static unsafe class Native
{
    internal static void Reset(NativeObject* owner, InteropHandle* ptr)
    {
        // The new pointer is stored before the old one is freed, so the owner never holds a freed
        // address.
        InteropHandle* old = owner->ptr;
        owner->ptr = ptr;
        NativeMemory.Free(old);
    }

    internal static void Release(NativeContext* context)
    {
        NativeMemory.Free(context->ptr);
        // Leaves null behind, which a repeated Release passes harmlessly to NativeMemory.Free.
        context->ptr = null;
    }
}

/*
 * Tests that NativeHandle and NativeBlock clear their native pointers after release, reading
 * private state through reflection and raw pointer casts.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using std;

[TestClass]
public unsafe class JobTests
{
    /// <summary>
    /// Reflection boxes a pointer field as System.Reflection.Pointer, so Unbox recovers the raw
    /// address.
    /// </summary>
    static void* Owner(NativeHandle handle) =>
        Pointer.Unbox(typeof(NativeHandle).GetField("pPtr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handle));

    [TestMethod]
    public void HandleOwnsPointerUntilDisposed()
    {
        var handle = new NativeHandle();
        var ptr = (InteropHandle*)NativeMemory.Alloc(1);
        handle.reset(ptr);
        // The field points at a slot that holds the pointer, hence the double dereference before
        // comparing with ptr.
        Assert.IsTrue(*(InteropHandle**)Owner(handle) == ptr);
        handle.Dispose();
        Assert.IsTrue(Owner(handle) == null);
    }

    [TestMethod]
    public void ReleaseNativeClearsFirstWord()
    {
        var block = new NativeBlock();
        *(void**)&block = NativeMemory.Alloc(8);
        NativeBlock.ReleaseNative(&block);
        // Reads the block's first pointer-sized word, where the allocation was written.
        Assert.IsTrue(*(void**)&block == null);
    }
}

/*
 * Owns a zero-filled native block sized for NativeObject, allocated at construction. reset passes
 * that block and a new InteropHandle pointer to Native.Reset. Teardown, through Dispose or the
 * finalizer, resets it with null before freeing the memory.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using std;

public sealed partial class NativeHandle : IDisposable
{
    public unsafe void reset(InteropHandle* ptr)
    {
        Native.Reset(pPtr, ptr);
        // Keeps this instance reachable until Native.Reset returns, so the finalizer cannot free
        // pPtr mid-call.
        GC.KeepAlive(this);
    }

    private unsafe NativeObject* pPtr;

    public unsafe NativeHandle()
    {
        pPtr = (NativeObject*)NativeMemory.AllocZeroed((nuint)sizeof(NativeObject));
    }

    ~NativeHandle()
    {
        Dispose(false);
    }

    private void Destroy()
    {
        Free();
    }

    private unsafe void Free()
    {
        Native.Reset(pPtr, null);
        NativeMemory.Free(pPtr);
        pPtr = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Destroy();
            return;
        }
        Free();
    }

    public void Dispose()
    {
        Dispose(true);
        // Finalization is skipped only after Dispose(true) has run Destroy without throwing.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

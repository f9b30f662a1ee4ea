/*
 * Holds the typed pointer that Native.Reset frees when replacing it.
 */
using ManagedUI.Interop;
namespace std;

internal unsafe struct NativeObject
{
    internal InteropHandle* ptr;
}

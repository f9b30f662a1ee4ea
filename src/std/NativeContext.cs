/*
 * Holds one untyped native pointer that Native.Release frees and clears.
 */
namespace std;

internal unsafe struct NativeContext
{
    internal void* ptr;
}

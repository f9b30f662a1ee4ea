/*
 * Empty struct that serves as a typed target for native pointers.
 */
namespace ManagedUI.Interop;

public struct InteropHandle
{
}

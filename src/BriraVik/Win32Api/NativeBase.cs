/*
 * Empty abstract base; its protected constructor allows only derived instances.
 */
namespace BriraVik.Win32Api;

public abstract class NativeBase
{
protected NativeBase()
{
}
}

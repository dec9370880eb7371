/// <summary>
/// The native core's functions that the handlers call (FD_*), each a short call into the owner
/// or model it names.
/// </summary>
public static class FDNativeRuntime
{
}

/// <summary>
/// The native side's standard-library values; EventHandler.cs imports the namespace.
/// </summary>
namespace std
{
}

using belleria.win.wpf;

/// <summary>
/// The native core's functions that the handlers call (FD_*), each a short call into the owner
/// or model it names.
/// </summary>
public static unsafe class FDNativeRuntime
{
    public const int FD_GetMoreOutOfFD_kTermsOfServiceCommand = GetMoreOutOfFD.kTermsOfServiceCommand;
    public const int FD_GetMoreOutOfFD_kPrivacyPolicyCommand = GetMoreOutOfFD.kPrivacyPolicyCommand;

    public static GetMoreOutOfFD* FD_GetMoreOutOfFD_GetSingleton() => GetMoreOutOfFD.GetSingleton();

    public static void FD_GetMoreOutOfFD_Accept(GetMoreOutOfFD* consent, bool accept) => GetMoreOutOfFD.Accept(consent, accept);

    public static void FD_GetMoreOutOfFD_OpenInBrowser(int command) => GetMoreOutOfFD.OpenInBrowser(command);
}

/// <summary>
/// The native side's standard-library values; EventHandler.cs imports the namespace.
/// </summary>
namespace std
{
}

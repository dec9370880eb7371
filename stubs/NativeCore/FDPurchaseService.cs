// Stand-in for the app store's purchase service, which is not rebuilt here: it answers "not
// subscribed" always, and no purchase can be made through it. Only a test's own call may set it
// otherwise. See README.md, "Stand-ins".
public static class FDPurchaseService
{
    public enum Plan
    {
        Yearly,
        Monthly
    }

    public static bool IsSubscribed { get; private set; }

    /// <summary>
    /// Asks the store to subscribe to the plan; answers whether the user is subscribed.
    /// </summary>
    public static bool Subscribe(Plan plan)
    {
        return IsSubscribed;
    }

    internal static void SetSubscribedForTest(bool subscribed)
    {
        IsSubscribed = subscribed;
    }
}

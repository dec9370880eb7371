/*
 * Checks how the message box picks its response for each style, and what the subscription handler
 * answers, which depends on a static subscribed flag in FDPurchaseService. The class is in the
 * Subscription collection, so xUnit does not run it alongside other tests in that collection. It
 * is unsafe because MessageBox's static methods take a pointer to the box.
 */
using belleria.win.SubscriptionsDialog;
using Xunit;
using MessageBox = belleria.win.wpf.MessageBox;

[Collection("Subscription")]
public unsafe class MessageTests
{
    [Fact]
    public void ResponseFollowsTheStyle()
    {
        var cases = new[]
        {
            (MessageBox.kOK, DialogResponse.OK, DialogResponse.Cancel),
            (MessageBox.kOKCancel, DialogResponse.OK, DialogResponse.Cancel),
            (MessageBox.kYesNo, DialogResponse.Yes, DialogResponse.No),
        };
        foreach (var (style, positive, negative) in cases)
        {
            var box = new MessageBox { mStyle = style };
            // The response is written into the box through the pointer. kOK still yields Cancel as
            // its negative response.
            MessageBox.SetDefaultResponse(&box);
            Assert.Equal(positive, box.mResponse);
            MessageBox.SetCancelResponse(&box);
            Assert.Equal(negative, box.mResponse);
        }
    }

    [Fact]
    public void SubscribeAnswersNotSubscribedUnlessATestSetsIt()
    {
        Assert.Contains("not subscribed", SubscriptionsEventHandler.Subscribe(FDPurchaseService.Plan.Monthly));
        FDPurchaseService.SetSubscribedForTest(true);
        try
        {
            Assert.Equal("You are subscribed to the Yearly plan.", SubscriptionsEventHandler.Subscribe(FDPurchaseService.Plan.Yearly));
        }
        finally
        {
            // The flag is static, so it is cleared in finally even if the assertion fails;
            // otherwise later tests would see a subscribed user.
            FDPurchaseService.SetSubscribedForTest(false);
        }
    }
}

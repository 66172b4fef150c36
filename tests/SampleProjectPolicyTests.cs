/*
 * Runs the feature receiver against the stub host. Activation on a site collection must add a
 * content type named Sample whose description and project policy delete settings are checked.
 * Deactivation must remove that content type only when the feature's parent is a site collection.
 */
using Microsoft.SharePoint;
using SharePointProject2CallInternalMethod.Features.SampleProjectPolicy;
using Xunit;

public class SampleProjectPolicyTests
{
    readonly SPSite site = new();
    readonly SampleProjectPolicyEventReceiver receiver = new();

    static SPFeatureReceiverProperties On(object parent)
    {
        return new SPFeatureReceiverProperties { Feature = new SPFeature { Parent = parent } };
    }

    [Fact]
    public void ActivatingSavesThePolicy()
    {
        receiver.FeatureActivated(On(site));
        var ct = site.RootWeb.ContentTypes["Sample"];
        Assert.Equal("Just a test to see if you can create a ProjectPolicy from code.", ct.Description);
        var policy = ct.ProjectPolicy;
        // The tuple compares all three delete settings in one assertion.
        Assert.Equal(("ProjectCloseDate", 6, "months"), (policy.FieldNameOnDelete, policy.NumberOfTimePeriodOnDelete, policy.TimePeriodOnDelete));
    }

    [Fact]
    public void DeactivatingDeletesTheContentTypeOfASiteCollectionOnly()
    {
        receiver.FeatureActivated(On(site));
        // The parent here is the root web, not an SPSite, so the content type must stay.
        receiver.FeatureDeactivating(On(site.RootWeb));
        Assert.NotNull(site.RootWeb.ContentTypes["Sample"]);
        receiver.FeatureDeactivating(On(site));
        Assert.Null(site.RootWeb.ContentTypes["Sample"]);
        // A second deactivation, after Sample is gone, must not throw.
        receiver.FeatureDeactivating(On(site));
    }
}

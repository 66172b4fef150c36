#:project ../src/SampleProjectPolicy.csproj
// Does the host's part: activates the feature on a site collection, then deactivates it.
using Microsoft.SharePoint;
using SharePointProject2CallInternalMethod.Features.SampleProjectPolicy;

var site = new SPSite();
var properties = new SPFeatureReceiverProperties { Feature = new SPFeature { Parent = site } };
var receiver = new SampleProjectPolicyEventReceiver();
receiver.FeatureActivated(properties);
var ct = site.RootWeb.ContentTypes["Sample"];
Console.WriteLine($"{ct.Name}: {ct.Description}");
receiver.FeatureDeactivating(properties);
Console.WriteLine(site.RootWeb.ContentTypes["Sample"] == null ? "Sample: gone" : "Sample: still there");

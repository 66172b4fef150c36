/*
 * Feature receiver that, on site-collection activation, creates a project policy named "Sample",
 * fills its settings by member name through the Reflection helper and persists them. On
 * deactivation it deletes the root web's content type of the same name. Both handlers do nothing
 * when the feature's parent is not an SPSite.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.Office.RecordsManagement.InformationPolicy;

namespace SharePointProject2CallInternalMethod.Features.SampleProjectPolicy
{
    [Guid("54940c37-a1e3-463f-9604-6f93ff2479ff")]
    public class SampleProjectPolicyEventReceiver : SPFeatureReceiver
    {
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            SPSite site = (properties.Feature.Parent as SPSite);
            // Only a site-collection parent proceeds; any other parent leaves the method with
            // nothing created.
            if (site == null) { return; }

            ProjectPolicy policy = Reflection<ProjectPolicy>.CallStatic<ProjectPolicy>("CreateProjectPolicy", site, "Sample");
            // Every setting below is addressed by a member-name string, so a misspelled name is
            // not caught at compile time.
            var r = new Reflection<ProjectPolicy>(policy);
            r.SetValue("CloseDeleteOption", 2);
            r.SetValue("WorkflowId", string.Empty);
            r.SetValue("NumberOfTimePeriodOnWorkflow", 0);
            r.SetValue("TimePeriodOnWorkflow", "months");
            r.SetValue("AllowWorkflowRecur", false);
            r.SetValue("NumberOfTimePeriodOnWorkflowRecur", 0);
            r.SetValue("TimePeriodOnWorkflowRecur", "months");
            r.SetValue("NumberOfTimePeriodOnClose", 5);
            r.SetValue("TimePeriodOnClose", "years");
            r.SetValue("FieldNameOnDelete", "ProjectCloseDate");
            r.SetValue("NumberOfTimePeriodOnDelete", 6);
            r.SetValue("TimePeriodOnDelete", "months");
            r.SetValue("AllowEmailNotification", true);
            r.SetValue("NumberOfTimePeriodOnEmailNotification", 3);
            r.SetValue("TimePeriodOnEmailNotification", "months");
            r.SetValue("AllowEmailFollowUp", true);
            r.SetValue("NumberOfTimePeriodOnEmailFollowUp", 14);
            r.SetValue("TimePeriodOnEmailFollowUp", "days");
            r.SetValue("AllowPostpone", true);
            r.SetValue("NumberOfTimePeriodOnPostpone", 3);
            r.SetValue("TimePeriodOnPostpone", "months");
            r.SetValue("CloseToReadOnly", true);
            // Save runs after the retention, notification and postpone settings are assigned; Name
            // and Description come afterwards and are persisted by the separate Update call.
            r.CallMethod("Save");
            r.SetValue("Name", "Sample");
            r.SetValue("Description", "Just a test to see if you can create a ProjectPolicy from code.");
            r.CallMethod("Update");
        }

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            SPSite site = (properties.Feature.Parent as SPSite);
            if (site == null) { return; }

            // Any failure in the lookup or deletion, such as the content type being absent, is
            // swallowed, so deactivation still completes.
            try
            {
                // Uses the same "Sample" name that activation passed to CreateProjectPolicy.
                SPContentType ct = site.RootWeb.ContentTypes["Sample"];
                site.RootWeb.ContentTypes.Delete(ct.Id);
            }
            catch (Exception) { }
        }
    }
}

// Stand-in for the host (SharePoint), written from the feature's calls.
using System;
using System.Collections.Generic;
using Microsoft.Office.RecordsManagement.InformationPolicy;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace Microsoft.SharePoint
{
    public abstract class SPFeatureReceiver
    {
        public abstract void FeatureActivated(SPFeatureReceiverProperties properties);
        public abstract void FeatureDeactivating(SPFeatureReceiverProperties properties);
    }

    public class SPFeatureReceiverProperties
    {
        public SPFeature Feature;
    }

    public class SPFeature
    {
        public object Parent;
    }

    /// <summary>
    /// Real SharePoint's SPSite has no parameterless constructor and opens a site from a URL or ID;
    /// this stub needs neither.
    /// </summary>
    public class SPSite
    {
        public SPWeb RootWeb = new();
    }

    public class SPWeb
    {
        public SPContentTypeCollection ContentTypes = new();
    }

    public class SPContentTypeCollection : List<SPContentType>
    {
        public SPContentType this[string name] => Find(ct => ct.Name == name);

        /// <summary>
        /// Real SharePoint's Delete takes an SPContentTypeId, while this stub matches a Guid.
        /// </summary>
        public void Delete(Guid id)
        {
            RemoveAll(ct => ct.Id == id);
        }
    }

    public class SPContentType
    {
        public Guid Id = Guid.NewGuid();
        public string Name;
        public string Description;
        public ProjectPolicy ProjectPolicy;
    }
}

namespace Microsoft.Office.RecordsManagement.InformationPolicy
{
    using Microsoft.SharePoint;

    public class ProjectPolicy
    {
        internal int CloseDeleteOption, NumberOfTimePeriodOnWorkflow, NumberOfTimePeriodOnWorkflowRecur, NumberOfTimePeriodOnClose,
            NumberOfTimePeriodOnDelete, NumberOfTimePeriodOnEmailNotification, NumberOfTimePeriodOnEmailFollowUp, NumberOfTimePeriodOnPostpone;
        internal bool AllowWorkflowRecur, AllowEmailNotification, AllowEmailFollowUp, AllowPostpone, CloseToReadOnly;
        internal string WorkflowId, TimePeriodOnWorkflow, TimePeriodOnWorkflowRecur, TimePeriodOnClose, TimePeriodOnDelete,
            TimePeriodOnEmailNotification, TimePeriodOnEmailFollowUp, TimePeriodOnPostpone, FieldNameOnDelete, Name, Description;
        SPContentType contentType;

        static ProjectPolicy CreateProjectPolicy(SPSite site, string name)
        {
            var contentType = new SPContentType { Name = name };
            site.RootWeb.ContentTypes.Add(contentType);
            return new ProjectPolicy { contentType = contentType };
        }

        void Save()
        {
            contentType.ProjectPolicy = this;
        }

        void Update()
        {
            // The stub copies Name and Description straight onto its content type; nothing is
            // stored elsewhere.
            contentType.Name = Name;
            contentType.Description = Description;
        }
    }
}

/*
 * Declares the boolean data-form field that switches on labels for each map cluster. Its converter
 * takes the first of the field's values and casts it to a nullable bool.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneMapFeatureFields
    {
        public static readonly XDataField<bool?> ShowClusterLabels =
            new XDataField<bool?>
            {
                Name = "show_cluster_labels",
                Type = "boolean",
                Label = "ShowClusterLabels",
                Description = "When set, the label is displayed on each map cluster",
                Converter = values => (bool?)values.FirstOrDefault()
            }.AsSealed();
    }
}

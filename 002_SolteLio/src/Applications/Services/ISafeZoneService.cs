/*
 * Describes the safe zone service: observable state about the current region and safe zones, a
 * transition monitor, a refresh operation, and generic lookups that read a typed data field from a
 * named feature across regions or safe zones. Each lookup has an abstract XStringId overload that
 * implementers supply and a default XNamespace overload that converts the name and forwards to it.
 * Callers can pass either key type while implementers write each lookup only once.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.Core.Application;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Handles safe zone related functionality.
    /// </summary>
    public interface ISafeZoneService : IService, IObservablePropertyChanged
    {
        bool IsInsideTestRegion { get; }

        bool IsRefreshing { get; }
        string RegionName { get; }
        string RegionNameDisplayOption { get; }
        string SafeZoneName { get; }
        IEnumerable<XSafeZone> SafeZones { get; }
        ISafeZoneTransitionMonitor TransitionMonitor { get; }

        /// <summary>
        /// The variants differ in which candidates they search and whether they return one value or
        /// every match. These XStringId overloads are the ones an implementing class must provide.
        /// </summary>
        T GetRegionOrSafeZoneFeatureFieldValueFromNearest<T>( [ NotNull ] XStringId featureName, [NotNull] XDataField<T> field );
        T GetRegionOrSafeZoneFeatureFieldValueFromNearestInside<T>( [ NotNull ] XStringId featureName, [NotNull] XDataField<T> field );
        T GetFirstRegionOrSafeZoneFeatureFieldValueFromAll<T>( [ NotNull ] XStringId featureName, [NotNull] XDataField<T> field );
        T GetFirstRegionOrSafeZoneFeatureFieldValueFromInside<T>( [ NotNull ] XStringId featureName, [NotNull] XDataField<T> field );
        T GetFirstSafeZoneFeatureFieldValueFromAll<T>( [ NotNull ] XStringId featureName, [NotNull] XDataField<T> field );
        IEnumerable<T> GetAllRegionOrSafeZoneFeatureFieldValuesFromAll<T>( [ NotNull ] XStringId featureName, [NotNull] XDataField<T> field );
        IEnumerable<T> GetAllRegionOrSafeZoneFeatureFieldValuesFromInside<T>( [ NotNull ] XStringId featureName, [NotNull] XDataField<T> field );
        IEnumerable<T> GetAllSafeZoneFeatureFieldValuesFromAll<T>( [ NotNull ] XStringId featureName, [NotNull] XDataField<T> field );

        /// <summary>
        /// This is a default interface member with a body, so implementers need not write it. It is
        /// reachable only through an ISafeZoneService reference, not through the implementing
        /// class's own type. The explicit cast relies on a conversion from XNamespace to XStringId,
        /// and the call then resolves to the abstract XStringId overload.
        /// </summary>
        public T GetRegionOrSafeZoneFeatureFieldValueFromNearest<T>( [ NotNull ] XNamespace featureName, [NotNull] XDataField<T> field )
        {
            return GetRegionOrSafeZoneFeatureFieldValueFromNearest( (XStringId)featureName, field );
        }

        public T GetRegionOrSafeZoneFeatureFieldValueFromNearestInside<T>( [ NotNull ] XNamespace featureName, [NotNull] XDataField<T> field )
        {
            return GetRegionOrSafeZoneFeatureFieldValueFromNearestInside( (XStringId)featureName, field );
        }

        public T GetFirstRegionOrSafeZoneFeatureFieldValueFromAll<T>( [ NotNull ] XNamespace featureName, [NotNull] XDataField<T> field )
        {
            return GetFirstRegionOrSafeZoneFeatureFieldValueFromAll( (XStringId)featureName, field );
        }

        public T GetFirstRegionOrSafeZoneFeatureFieldValueFromInside<T>( [ NotNull ] XNamespace featureName, [NotNull] XDataField<T> field )
        {
            return GetFirstRegionOrSafeZoneFeatureFieldValueFromInside( (XStringId)featureName, field );
        }

        public T GetFirstSafeZoneFeatureFieldValueFromAll<T>( [ NotNull ] XNamespace featureName, [NotNull] XDataField<T> field )
        {
            return GetFirstSafeZoneFeatureFieldValueFromAll( (XStringId)featureName, field );
        }

        /// <summary>
        /// The sequence from the XStringId overload is returned as is, so any deferred evaluation
        /// in the implementation carries through to the caller.
        /// </summary>
        public IEnumerable<T> GetAllRegionOrSafeZoneFeatureFieldValuesFromAll<T>( [ NotNull ] XNamespace featureName, [NotNull] XDataField<T> field )
        {
            return GetAllRegionOrSafeZoneFeatureFieldValuesFromAll( (XStringId)featureName, field );
        }

        public IEnumerable<T> GetAllRegionOrSafeZoneFeatureFieldValuesFromInside<T>( [ NotNull ] XNamespace featureName, [NotNull] XDataField<T> field )
        {
            return GetAllRegionOrSafeZoneFeatureFieldValuesFromInside( (XStringId)featureName, field );
        }

        public IEnumerable<T> GetAllSafeZoneFeatureFieldValuesFromAll<T>( [ NotNull ] XNamespace featureName, [NotNull] XDataField<T> field )
        {
            return GetAllSafeZoneFeatureFieldValuesFromAll( (XStringId)featureName, field );
        }

        /// <summary>
        /// Refresh returns nothing, so the call itself gives callers no completion signal. Callers
        /// that need its state can watch the properties through the change notifications this
        /// interface inherits.
        /// </summary>
        void Refresh();
    }
}

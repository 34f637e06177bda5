/*
 * Retrieves an image by URL asynchronously, either as an NImage or as a path string. TryGetImage
 * offers a synchronous lookup that returns a bool instead of awaiting.
 */
using System;
using System.Threading.Tasks;

using SolteLio.Drawing;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

using SolteLio.UI;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IImageCacheService : IService, IObservablePropertyChanged
    {
        /// <summary>
        /// asyncOptions is optional here but must be passed explicitly to GetPathAsync.
        /// </summary>
        Task<NImage> GetImageAsync([NotNull] Uri url, [CancelAsync] AsyncOptions asyncOptions = null);
        Task<string> GetPathAsync([NotNull] Uri url, [CancelAsync] AsyncOptions asyncOptions);
        bool TryGetImage([NotNull] Uri url, out NImage image);
    }
}

/*
 * Exposes one INImageSerializer through a read-only property, so code that serializes images gets
 * the serializer from this service.
 */
using SolteLio.Drawing;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IImageSerializerService : IService, IObservablePropertyChanged
    {
        INImageSerializer Serializer { get; }
    }
}

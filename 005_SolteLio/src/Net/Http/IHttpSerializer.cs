/*
 * A content serializer for one reference type, covering both HTTP client APIs. CanReadContentType
 * lets a caller pick a serializer before reading. Writing is synchronous into an
 * HttpRequestMessage but asynchronous into an HttpWebRequest body.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Net.Http;

public interface IHttpSerializer<T>
    where T : class
{
    Boolean CanReadContentType(String value);

    Task<T> ReadContentAsync([NotNull] HttpWebResponse response, AsyncOptions asyncOptions);
    Task<T> ReadContentAsync([NotNull] HttpResponseMessage response, AsyncOptions asyncOptions);

    void SetContent([NotNull] T value, [NotNull] HttpRequestMessage request);
    Task WriteContentAsync([NotNull] T value, [NotNull] HttpWebRequest request, AsyncOptions asyncOptions);
}

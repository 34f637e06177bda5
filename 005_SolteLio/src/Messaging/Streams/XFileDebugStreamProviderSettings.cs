using SolteLio.Messaging.Validation;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams;

/// <summary>
/// Used to configure an instance of an <see cref="XFileDebugStreamProvider"/>.
/// </summary>
public class XFileDebugStreamProviderSettings : XSettings
{
    /// <summary>
    /// Minimum buffer size.
    /// </summary>
    public const int MinBufferSize = 4096;
    
    /// <summary>
    /// Passed to Path.ChangeExtension, so a value without a leading period still gets one added,
    /// and null leaves the file without an extension.
    /// </summary>
    private string _extension = ".xml";
    /// <summary>
    /// With the default true, each connection writes two files; false writes one file with input
    /// and output marked.
    /// </summary>
    private bool _separateStreams = true;

    /// <summary>
    /// Creates an instance of this class.
    /// </summary>
    /// <param name="basePath">
    /// Directory in which the debug files are written.
    /// For example, c:\ to select directory C:\.
    /// </param>
    public XFileDebugStreamProviderSettings([NotEmpty] string basePath)
    {
        // NotEmpty rejects a null or empty path at construction; the directory is only created
        // when streams are requested.
        BasePath = basePath;
    }

    /// <summary>
    /// Base path of the directory in which the debug files are written.
    /// </summary>
    public string BasePath { get; }

    /// <summary>
    /// File extension, defaults to .xml.
    /// </summary>
    /// <remarks>
    /// Extension should include starting period.
    /// For example, ".xml" (not "xml").
    /// </remarks>
    public string Extension
    {
        get { return _extension; }
        set { _extension = value; }
    }

    /// <summary>
    /// true to separate input and output, otherwise false to intermix. Defaults to true.
    /// </summary>
    public bool SeparateStreams
    {
        get { return _separateStreams; }
        set { _separateStreams = value; }
    }
}

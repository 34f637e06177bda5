/*
 * Holds the settings of a rolling flat-file tracer listener. The file name is fixed at
 * construction, while roll interval, roll size, archive limit, multi-process writes and timestamp
 * pattern each keep a default until set.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics;

public class RollingFlatFileTracerListenerSettings : Sealable
{
    private int _maxArchivedFiles;
    private bool _multiProcessWrites;
    private RollInterval _rollInterval;
    private long _rollSize;
    /// <summary>
    /// In a .NET custom format string the T is not a specifier and is copied literally, giving a
    /// sortable stamp whose only separator is that T.
    /// </summary>
    private string _timestampPattern = "yyyyMMddTHHmmss";

    public RollingFlatFileTracerListenerSettings([NotEmpty] string fileName)
    {
        FileName = fileName;
    }

    public string FileName { get; }

    [GreaterThanOrEqualTo(0)]
    public int MaxArchivedFiles
    {
        get => _maxArchivedFiles;
        set
        {
            _maxArchivedFiles = value;
        }
    }

    public bool MultiProcessWrites
    {
        get => _multiProcessWrites;
        set
        {
            _multiProcessWrites = value;
        }
    }

    public RollInterval RollInterval
    {
        get => _rollInterval;
        set
        {
            _rollInterval = value;
        }
    }

    [GreaterThanOrEqualTo(0)]
    public long RollSize
    {
        get => _rollSize;
        set
        {
            _rollSize = value;
        }
    }

    [NotEmpty]
    public string TimestampPattern
    {
        get => _timestampPattern;
        set
        {
            _timestampPattern = value;
        }
    }
}

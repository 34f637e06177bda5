namespace SolteLio.IO;

public sealed class TempFile : DisposableObject
{
    public TempFile()
    {
        // GetTempFileName creates an empty file on disk, so disposal always has something to
        // delete.
        Path = System.IO.Path.GetTempFileName();
    }

    /// <summary>
    /// The caller's file is adopted as is and deleted on disposal, even if this class did not
    /// create it.
    /// </summary>
    public TempFile([NotEmpty] string path)
    {
        Path = path;
    }

    public string Path { get; }

    #region DisposableObject

    protected override void OnDisposing()
    {
        try
        {
            // A missing file and a missing parent folder are both treated as already cleaned up.
            File.Delete(Path);
        }
        catch (FileNotFoundException)
        {
            // Ignore temp files already removed.
        }
        catch (DirectoryNotFoundException)
        {
            // Ignore temp files already removed when their directory is deleted.
        }
        base.OnDisposing();
    }

    #endregion
}

/*
 * Creates a uniquely named directory on construction, under the system temp path or a given base
 * path, and deletes it with its contents on disposal.
 */
namespace SolteLio.IO;

public sealed class TempDirectory : DisposableObject
{
    public TempDirectory()
    {
        Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(Path);
    }

    public TempDirectory([NotEmpty] string basePath)
    {
        Path = System.IO.Path.Combine(basePath, Guid.NewGuid().ToString());
        Directory.CreateDirectory(Path);
    }

    public string Path { get; }

    #region DisposableObject

    protected override void OnDisposing()
    {
        try
        {
            // Recursive, so files left inside do not block deletion.
            Directory.Delete(Path, recursive: true);
        }
        catch (DirectoryNotFoundException)
        {
            // Ignore temp directories already removed.
        }
        base.OnDisposing();
    }

    #endregion
}

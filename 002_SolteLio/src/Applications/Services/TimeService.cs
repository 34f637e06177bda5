using SolteLio.Diagnostics;
using SolteLio.Net.Ntp;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
  /// <summary>
  /// Represents a time service.
  /// </summary>
  [CancelAsync]
  public static class TimeService
  {
    private static readonly SntpClient SntpClient;

    /// <summary>
    /// Runs once, on first access to the type; Enable exists only to cause that first access.
    /// </summary>
    static TimeService()
    {
      // The servers are passed to the client as a list, so time can come from any of them.
      SntpClient = new SntpClient(new SntpClientSettings(new[]
      {
        "pool.ntp.org",
        "time.nist.gov",
        "time.windows.com",
        "time.apple.com"
      }));

      // use synchronized sync time
      TimeSource.Default = new NtpTimeSource(SntpClient.Synchronized);

      // start client
      SntpClient.Start();
      // Faults from the background client are ignored, so a failed time lookup does not surface as
      // an unobserved error.
      SntpClient.IgnoreFaulted();
    }

    /// <summary>
    /// "Enables" sntp by triggering static initializer.
    /// </summary>
    public static void Enable()
    {
    }
  }
}

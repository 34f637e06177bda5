using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using System;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.UI.ComponentModel;

namespace SolteLio.Applications.Services
{
  /// <summary>
  /// Represents a service that maintains the UIs suppression.
  /// </summary>
  [CancelAsync]
  public class UISuppressionService : Service, IUISuppressionService
  {
    private bool _nonCriticalPromptsSuppressed;

    private int _suppressNonCriticalPromptsCount;

    #region Constructors

    /// <summary>
    /// Initializes an instance of the <see cref="UISuppressionService"/> class.
    /// </summary>
    [Preserve]
    public UISuppressionService()
    {
    }
    
    #endregion

    #region Methods

    private void UnsuppressNonCriticalPrompts()
    {
      Dispatcher.Invoke(() =>
      {
        // Prompts are unsuppressed only when the last outstanding suppression is disposed; for
        // example, two requests followed by one dispose leave the count at 1, so prompts stay
        // suppressed.
        if (--_suppressNonCriticalPromptsCount == 0)
          NonCriticalPromptsSuppressed = false;
      });
    }

    /// <summary>
    /// Marks non-critical prompts as being suppressed.
    /// </summary>
    public IDisposable SuppressNonCriticalPrompts()
    {
      // Both increment and decrement run through the dispatcher, so the counter changes on one
      // thread and the property flips only on the 0→1 and 1→0 transitions.
      return Dispatcher.Invoke(() =>
      {
        // if it is the first suppression request, update the property
        if (++_suppressNonCriticalPromptsCount == 1)
          NonCriticalPromptsSuppressed = true;

        // Each returned handle decrements the count when disposed, so every suppression request
        // must be disposed to restore prompts.
        return SolteLio.Disposable.Delegate(UnsuppressNonCriticalPrompts);
      });
    }

    #endregion
    
    #region Properties

    /// <summary>
    /// Gets whether all UIs should suppress non-critical prompts.
    /// </summary>
    public bool NonCriticalPromptsSuppressed
    {
      get { return Get(ref _nonCriticalPromptsSuppressed); }
      private set { Set(ref _nonCriticalPromptsSuppressed, value); }
    }

    #endregion Properties
  }
}

using SolteLio.Fragment.App;

namespace SolteLio.UI
{
    /// <summary>
    /// Android rebuilds fragments through a public parameterless constructor, so this one must
    /// stay.
    /// </summary>
    public class SolteLioFragment : SolteLio.Fragment.App.FragmentEx
    {
        public SolteLioFragment()
        {
        }
    }
}

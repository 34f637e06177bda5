/*
 * Resource dictionary whose entries come from its XAML, loaded by InitializeComponent in the
 * constructor.
 */
using System;
using SolteLio.Threading.Tasks;
using Xamarin.Forms;

namespace SolteLio.Applications.Forms
{
    [CLSCompliant(false)]
    [Preserve(AllMembers = true)]
    [CancelAsync]
    public partial class MenuPageStaticResources : ResourceDictionary
    {
        public MenuPageStaticResources() => this.InitializeComponent();
    }
}

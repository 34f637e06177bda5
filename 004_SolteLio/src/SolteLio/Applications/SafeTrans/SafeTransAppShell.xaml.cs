/*
 * Builds the shell page from its XAML markup when constructed, with no further setup here.
 */
using SolteLio.Applications.SafeTrans;

namespace SolteLio.Applications.SafeTrans;

public partial class SafeTransAppShell
{
	public SafeTransAppShell()
	{
		InitializeComponent();
	}
}

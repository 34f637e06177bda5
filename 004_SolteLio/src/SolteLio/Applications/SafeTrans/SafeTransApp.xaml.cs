/*
 * Loads the app's markup, then shows a fresh SafeTransAppShell as its main page.
 */
using SolteLio.Applications.SafeTrans;

namespace SolteLio.Applications.SafeTrans;

public partial class SafeTransApp
{
	public SafeTransApp()
	{
		InitializeComponent();
		MainPage = new SafeTransAppShell ();
	}
}

/*
 * Builds the MAUI app around a Prism container that the caller supplies, with SafeTransApp as the
 * Prism application, and registers two bundled OpenSans font files under the aliases that styles
 * use to refer to them.
 */
using System.Diagnostics.CodeAnalysis;
using SolteLio.Applications;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Prism;
using Prism.Ioc;

namespace SafeTrans;

public static class SafeTransMauiProgram
{
	public static MauiApp CreateMauiApp([NotNull] IContainerExtension container)
	{
		var builder = MauiApp.CreateBuilder();
		builder.UsePrismApp<SolteLio.Applications.SafeTrans.SafeTransApp>(container, SolteLio.Actions.Empty<PrismAppBuilder>)
			.ConfigureFonts(fonts =>
			{
				fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
				fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
			});
		return builder.Build();
	}
}

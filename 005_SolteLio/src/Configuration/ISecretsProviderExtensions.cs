/*
 * Wraps the provider's TryGetValue so a secret can be read by name as a string, falling back to
 * null or a supplied default when it is absent.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration;

public static class ISecretsProviderExtensions
{
	public static string? GetString([NotNull] this ISecretsProvider provider, [NotEmpty] string name)
	{
		return provider.TryGetValue(name, out var value) ? value : null;
	}

	public static string? GetString([NotNull] this ISecretsProvider provider, [NotEmpty] string name, string? defaultValue)
	{
		return provider.TryGetValue(name, out var value) ? value : defaultValue;
	}
}

/*
 * Caches country information through a Set and a parameterless Get.
 */
namespace SolteLio.Geography
{
	public interface ICountryInfoCache
	{
		void Set(CountryInfo value);
		CountryInfo Get();
	}
}

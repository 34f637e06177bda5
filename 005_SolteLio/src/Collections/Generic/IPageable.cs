/*
 * Fetches items one page at a time; each call passes the continuation token and an item count that
 * must be greater than zero.
 */
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
	public interface IPageable<T>
	{
		#region Methods
		Task<Page<T>> GetNextPageAsync(string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions);
		#endregion
	}
}

/*
 * Helpers that build value tasks from a constant bool or from an existing task.
 */
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// Ready-made value tasks.
    /// </summary>
    public static class ValueTaskEx
    {
        /// <summary>
        /// Each read builds a new struct, so no Task object is allocated.
        /// </summary>
        public static ValueTask<bool> True => new ValueTask<bool>(true);

        public static ValueTask<bool> False => new ValueTask<bool>(false);

        public static ValueTask<T> From<T>(Task<T> task) => new ValueTask<T>(task);
    }
}

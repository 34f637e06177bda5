namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// Holds two objects together, so that a single GC handle keeps both alive.
    /// </summary>
    public sealed class KeepAlivePair<T1, T2>
    {
        public KeepAlivePair(T1 first, T2 second)
        {
            First = first;
            Second = second;
        }

        public T1 First { get; }

        public T2 Second { get; }
    }
}

/*
 * Mutable holder for one value of T, so every holder of the same instance shares and updates one
 * slot.
 */
namespace SolteLio.Threading.Tasks
{
    public sealed class Ref<T>
    {
        public Ref()
        {
            Value = default(T);
        }

        public Ref(T value)
        {
            Value = value;
        }

        public T Value { get; set; }
    }
}

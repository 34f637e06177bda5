using System.Collections;
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio;

/// <summary>
/// An array which grows automatically when an index beyond its current length is accessed.
/// </summary>
public class AutoArray<T> : IEnumerable<T>
{
    /// <summary>
    /// This is the largest index the validation allows plus one, used as the default limit.
    /// </summary>
    private const int DefaultMaxSize = 2146435071;

    private readonly int _maxSize;

    private T[] _array;

    /// <summary>
    /// Creates an empty array.
    /// </summary>
    public AutoArray() : this(0, DefaultMaxSize)
    {
    }

    /// <summary>
    /// Creates an array holding a copy of <paramref name="array"/>.
    /// </summary>
    public AutoArray(T[] array) : this(array, DefaultMaxSize)
    {
    }

    /// <summary>
    /// Creates an array holding a copy of <paramref name="array"/> which will not grow beyond <paramref name="maxSize"/>.
    /// </summary>
    public AutoArray([NotNull] T[] array, int maxSize)
    {
        // The limit may not be below the starting length, so the initial contents always fit.
        Validate.Argument.IsGreaterThanOrEqualTo(nameof(maxSize), maxSize, array.Length);

        _array = new T[array.Length];

        // The source is copied, so later changes to the caller's array do not affect this
        // instance.
        Array.Copy(array, 0, _array, 0, array.Length);

        _maxSize = maxSize;
    }

    /// <summary>
    /// Creates an array with the specified initial size.
    /// </summary>
    public AutoArray(int initialSize) : this(initialSize, DefaultMaxSize)
    {
    }

    /// <summary>
    /// Creates an array with the specified initial size which will not grow beyond <paramref name="maxSize"/>.
    /// </summary>
    public AutoArray([GreaterThanOrEqualTo(0)] int initialSize, int maxSize)
    {
        Validate.Argument.IsGreaterThanOrEqualTo(nameof(maxSize), maxSize, initialSize);

        _array = new T[initialSize];
        _maxSize = maxSize;
    }

    /// <summary>
    /// Gets or sets the element at <paramref name="index"/>, growing the array if needed.
    /// </summary>
    public T this[int index]
    {
        get
        {
            // Index must be below the limit; negative indexes pass this check and then fail on
            // array access.
            Validate.Argument.IsLessThan(nameof(index), index, _maxSize);

            if (index >= _array.Length)
            {
                // Growth is to exactly index + 1, so reading index 9 of an empty array makes its
                // length 10; even a read grows the array and fills new slots with default values.
                Array.Resize(ref _array, index + 1);
            }

            return _array[index];
        }
        set
        {
            Validate.Argument.IsLessThan(nameof(index), index, _maxSize);

            if (index >= _array.Length)
            {
                Array.Resize(ref _array, index + 1);
            }

            _array[index] = value;
        }
    }

    /// <summary>
    /// Gets the current length of the array.
    /// </summary>
    public int Length => _array.Length;

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    /// <inheritdoc/>
    public IEnumerator<T> GetEnumerator()
    {
        // Enumerates the current backing array; a later resize replaces it, so an enumerator in
        // progress keeps the old one.
        return ((IEnumerable<T>)_array).GetEnumerator();
    }
}

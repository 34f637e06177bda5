namespace SolteLio.Messaging
{
	/// <summary>
	/// A bag of typed values keyed by <see cref="XProperty{T}"/>, such as what the protocols of a
	/// stream have negotiated.
	/// </summary>
	public abstract class XPropertyCollection
	{
		protected abstract bool TryGetValueCore(object property, out object value);

		protected abstract void SetValueCore(object property, object value);

		/// <summary>
		/// Gets the value of <paramref name="property"/>, or the default of <typeparamref name="T"/> when
		/// it was never set.
		/// </summary>
		public T GetValueOrDefault<T>(XProperty<T> property)
		{
			return TryGetValueCore(property, out var value) ? (T)value : default(T);
		}

		public void SetValue<T>(XProperty<T> property, T value)
		{
			SetValueCore(property, value);
		}
	}
}

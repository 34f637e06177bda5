using System;
using SolteLio.Annotations;
using System.Runtime.Serialization;

namespace SolteLio
{
	/// <summary>
	/// Represents an exceptional situation when an operation is attempts to access the faulted object.
	/// </summary>
	[Serializable]
    [PublicAPI]
	public class ObjectFaultedException : InvalidOperationException
	{
		/// <summary>
		/// Creates a new instance of the <see cref="ObjectFaultedException" /> class. 
		/// </summary>
		public ObjectFaultedException() : base("Cannot access a faulted object.")
		{
		} // ObjectFaultedException

		/// <summary>
		/// Creates a new instance of the <see cref="ObjectFaultedException" /> class. 
		/// </summary>
		/// <param name="objectName">The name of the faulting object.</param>
		public ObjectFaultedException([NotEmpty] string objectName) : base("Cannot access a faulted object.")
		{
			// The name must be non-empty. Use the parameterless constructor when there is no name
			// to give; ObjectName is then null.
			Requires.NotEmpty(objectName, nameof(objectName));
			ObjectName = objectName;
		} // ObjectFaultedException

		/// <summary>
		/// Creates a new instance of the <see cref="ObjectFaultedException" /> class. 
		/// </summary>
		/// <param name="objectName">The name of the faulting object.</param>
		/// <param name="message">The message that describes the error.</param>
		public ObjectFaultedException([NotEmpty] string objectName, string message) : base(message, null)
		{
			// The message is used as given, and no default text is added.
			Requires.NotEmpty(objectName, nameof(objectName));
			ObjectName = objectName;
		} // ObjectFaultedException

		/// <summary>
		/// Creates a new instance of the <see cref="ObjectFaultedException" /> class. 
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">Provides a reference to inner exception.</param>
		public ObjectFaultedException(string message, Exception innerException) : base(message, innerException)
		{
		} // ObjectFaultedException

		/// <summary>
		/// Creates a new instance of the <see cref="ObjectFaultedException" /> class. 
		/// </summary>
		/// <param name="objectName">The name of the faulting object.</param>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">Provides a reference to inner exception.</param>
		public ObjectFaultedException([NotEmpty] string objectName, string message, Exception innerException) : base(message, innerException)
		{
			Requires.NotEmpty(objectName, nameof(objectName));
			ObjectName = objectName;
		} // ObjectFaultedException

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectFaultedException"/> class.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected ObjectFaultedException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {
            // The key read here must match the one written in GetObjectData, or the name is lost
            // when the exception is deserialized.
            ObjectName = serializationInfo.GetString("ObjectName");
        } // ObjectFaultedException

		/// <summary>
		/// Gets the faulting object name.
		/// </summary>
		public string ObjectName { get; }

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo" />
        /// with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.Security.SecurityException">The caller does not have the required permission.</exception>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // ObjectName is stored alongside the base exception data so that the serialization
            // constructor can restore it.
            info.AddValue("ObjectName", ObjectName);
        }// GetObjectData
    }
}

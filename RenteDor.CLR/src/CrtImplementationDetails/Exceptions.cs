using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails
{
	/// <summary>
	/// Exception class for general Module exceptions.
	/// </summary>
	[Serializable]
	internal class Exception : System.Exception
	{
		/// <summary>
		/// Constructor for the Module exception class,
		/// </summary>
		/// <remarks>
		/// This constructor calls the base class constructor using the same parameters.
		/// </remarks>
		public Exception(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Constructor for the Module exception class,
		/// </summary>
		/// <remarks>
		/// This constructor calls the base class constructor using the same parameters.
		/// </remarks>
		public Exception(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructor for the Module exception class,
		/// </summary>
		/// <remarks>
		/// This constructor calls the base class constructor using the same parameters.
		/// </remarks>
		protected Exception(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Exception class indicating that a Module could not be loaded.
	/// </summary>
	[Serializable]
	internal class ModuleLoadException : System.Exception
	{
		/// <summary>
		/// Exception message string that annotates the exception message with
		/// the word "Nested", indicating that an exception is nested within.
		/// </summary>
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		/// <summary>
		/// Constructor for the ModuleLoadException exception class.
		/// </summary>
		/// <remarks>
		/// This constructor calls the base class constructor using the same parameters.
		/// </remarks>
		public ModuleLoadException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Constructor for the ModuleLoadException exception class,
		/// </summary>
		/// <remarks>
		/// This constructor calls the base class constructor using the same parameters.
		/// </remarks>
		public ModuleLoadException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructor for the ModuleLoadException exception class.
		/// </summary>
		/// <remarks>
		/// This constructor calls the base class constructor using the same parameters.
		/// </remarks>
		protected ModuleLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Exception class indicating that a Module could not be loaded and has a nested exception.
	/// </summary>
	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		/// <summary>
		/// Placeholders are type name, message, primary exception text and nested exception text,
		/// in that order.
		/// </summary>
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		private System.Exception _nestedException;

		/// <summary>
		/// Exception class indicating that a Module could not be loaded and has a nested exception.
		/// </summary>
		public System.Exception NestedException
		{
			get
			{
				return _nestedException;
			}
			set
			{
				_nestedException = value;
			}
		}

		/// <summary>
		/// Constructor for the ModuleLoadExceptionHandlerException exception class.
		/// </summary>
		public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
			: base(message, innerException)
		{
			// Set through the property so the serialized and constructed paths store the nested
			// exception the same way.
			NestedException = nestedException;
		}

		/// <summary>
		/// Constructor for the ModuleLoadExceptionHandlerException exception class.
		/// </summary>
		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The nested exception is read back under the same key that GetObjectData writes; a
			// stream without it makes GetValue throw.
			NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
		}

		/// <summary>
		/// Overrides Exception::ToString() to include the nested exception's ToString() as well.
		/// </summary>
		public override string ToString()
		{
			// A missing inner or nested exception becomes an empty string, so its section is still
			// printed, just blank.
			string innerExceptionString = InnerException != null ? InnerException.ToString() : string.Empty;
			string nestedExceptionString = NestedException != null ? NestedException.ToString() : string.Empty;

			// Message may be null in derived cases, so it is replaced by an empty string; the null
			// checks on the two strings above can never hit.
			return string.Format(
						formatString,
						GetType(),
						(Message != null ? Message : string.Empty),
						(innerExceptionString != null ? innerExceptionString : string.Empty),
						(nestedExceptionString != null ? nestedExceptionString : string.Empty)
			);
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Base data is written first, then the nested exception under the key the
			// serialization constructor reads.
			base.GetObjectData(info, context);
			info.AddValue("NestedException", NestedException, typeof(System.Exception));
		}
	}
}

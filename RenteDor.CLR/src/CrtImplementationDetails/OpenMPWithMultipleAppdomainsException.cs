using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
	/// <summary>
	/// Exception class indicating that Managed OpenMP was used across multiple AppDomains.
	/// </summary>
	[Serializable]
	internal class OpenMPWithMultipleAppdomainsException : System.Exception
	{
		/// <summary>
		/// Carries no message of its own; the default exception text applies.
		/// </summary>
		public OpenMPWithMultipleAppdomainsException()
		{
		}

		protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}

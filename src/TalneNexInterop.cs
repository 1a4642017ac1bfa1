/*
 * Exception types for the interop layer, mostly one per native error code. Each has a constructor
 * that forwards a message to the base and a parameterless one that keeps the base default message.
 * Utils.emitException turns a native error code into one of these and throws it through the
 * parameterless constructor, so callers tell failures apart by exception type rather than by
 * message text. All of them derive directly from Exception except InvalidRemoteHandleException,
 * which derives from ArgumentException.
 */
using System;

namespace BRIRETO.Project.Interop
{
	/// <summary>
	/// Thrown for GENERIC_ERROR and also as the fallback when emitException matches no other code,
	/// so catching it alone cannot tell those two cases apart.
	/// </summary>
	public class GenericException : Exception
	{
		/// <summary>
		/// Passes the text to Exception so it becomes Message; emitException does not call this
		/// overload, so the exceptions it raises carry the default message.
		/// </summary>
		public GenericException(string message)
			: base(message)
		{
		}

		public GenericException()
		{
		}
	}

	public class UnableToFindProjectConverterException : Exception
	{
		public UnableToFindProjectConverterException(string message)
			: base(message)
		{
		}

		public UnableToFindProjectConverterException()
		{
		}
	}

	public class UnableToDeleteFolderException : Exception
	{
		public UnableToDeleteFolderException(string message)
			: base(message)
		{
		}

		public UnableToDeleteFolderException()
		{
		}
	}

	public class InvalidResolutionException : Exception
	{
		public InvalidResolutionException(string message)
			: base(message)
		{
		}

		public InvalidResolutionException()
		{
		}
	}

	public class InvalidVoxelSkipException : Exception
	{
		public InvalidVoxelSkipException(string message)
			: base(message)
		{
		}

		public InvalidVoxelSkipException()
		{
		}
	}

	public class InvalidFileFormatException : Exception
	{
		public InvalidFileFormatException(string message)
			: base(message)
		{
		}

		public InvalidFileFormatException()
		{
		}
	}

	public class InvalidFileNameException : Exception
	{
		public InvalidFileNameException(string message)
			: base(message)
		{
		}

		public InvalidFileNameException()
		{
		}
	}

	public class InvalidSizeException : Exception
	{
		public InvalidSizeException(string message)
			: base(message)
		{
		}

		public InvalidSizeException()
		{
		}
	}

	public class InvalidDataTypeException : Exception
	{
		public InvalidDataTypeException(string message)
			: base(message)
		{
		}

		public InvalidDataTypeException()
		{
		}
	}

	public class InvalidFileCountException : Exception
	{
		public InvalidFileCountException(string message)
			: base(message)
		{
		}

		public InvalidFileCountException()
		{
		}
	}

	public class InvalidPositionsException : Exception
	{
		public InvalidPositionsException(string message)
			: base(message)
		{
		}

		public InvalidPositionsException()
		{
		}
	}

	public class UnableToSaveProjectException : Exception
	{
		public UnableToSaveProjectException(string message)
			: base(message)
		{
		}

		public UnableToSaveProjectException()
		{
		}
	}

	public class UnableToLoadProjectException : Exception
	{
		public UnableToLoadProjectException(string message)
			: base(message)
		{
		}

		public UnableToLoadProjectException()
		{
		}
	}

	public class UnableToCreateFolderException : Exception
	{
		public UnableToCreateFolderException(string message)
			: base(message)
		{
		}

		public UnableToCreateFolderException()
		{
		}
	}

	/// <summary>
	/// Raised for PERMISSION_DENIED; it derives from Exception, not UnauthorizedAccessException, so
	/// handlers written for the standard access error do not catch it.
	/// </summary>
	public class PermissionDeniedException : Exception
	{
		public PermissionDeniedException(string message)
			: base(message)
		{
		}

		public PermissionDeniedException()
		{
		}
	}

	/// <summary>
	/// Raised for GENERIC_REMOTE_CONTROL_ERROR; the remote-control exceptions share no base class
	/// below Exception, so catching the whole group needs each type listed.
	/// </summary>
	public class GenericRemoteControlException : Exception
	{
		public GenericRemoteControlException(string message)
			: base(message)
		{
		}

		public GenericRemoteControlException()
		{
		}
	}

	/// <summary>
	/// Raised for INVALID_REMOTE_HANDLE; because it derives from ArgumentException, a catch for
	/// ArgumentException also takes it, along with the plain ArgumentException that emitException
	/// throws for INVALID_ARGUMENT.
	/// </summary>
	public class InvalidRemoteHandleException : ArgumentException
	{
		public InvalidRemoteHandleException(string message)
			: base(message)
		{
		}

		public InvalidRemoteHandleException()
		{
		}
	}

	public class RemoteControlServiceIsNotAvailableException : Exception
	{
		public RemoteControlServiceIsNotAvailableException(string message)
			: base(message)
		{
		}

		public RemoteControlServiceIsNotAvailableException()
		{
		}
	}

	/// <summary>
	/// Raised for the code spelled MAXIMUM_NUMBRER_OF_INSTANCE_IS_REACHED.
	/// </summary>
	public class MaximumNumberOfApplicationInstancesIsReachedException : Exception
	{
		public MaximumNumberOfApplicationInstancesIsReachedException(string message)
			: base(message)
		{
		}

		public MaximumNumberOfApplicationInstancesIsReachedException()
		{
		}
	}

	public class UnableToCreateApplicationException : Exception
	{
		public UnableToCreateApplicationException(string message)
			: base(message)
		{
		}

		public UnableToCreateApplicationException()
		{
		}
	}

	public class UnableToTerminateApplicationException : Exception
	{
		public UnableToTerminateApplicationException(string message)
			: base(message)
		{
		}

		public UnableToTerminateApplicationException()
		{
		}
	}

	public class ApplicationIsBusyException : Exception
	{
		public ApplicationIsBusyException(string message)
			: base(message)
		{
		}

		public ApplicationIsBusyException()
		{
		}
	}

	public class NoTaskToAbortException : Exception
	{
		public NoTaskToAbortException(string message)
			: base(message)
		{
		}

		public NoTaskToAbortException()
		{
		}
	}

	/// <summary>
	/// Raised for GENERIC_LICENCE_ERROR; the class name and the code are spelled differently.
	/// </summary>
	public class GenericLicenseException : Exception
	{
		public GenericLicenseException(string message)
			: base(message)
		{
		}

		public GenericLicenseException()
		{
		}
	}

	public class ApplicationIsUnexpectedlyClosedException : Exception
	{
		public ApplicationIsUnexpectedlyClosedException(string message)
			: base(message)
		{
		}

		public ApplicationIsUnexpectedlyClosedException()
		{
		}
	}

	public class ApplicationHasNoMacroSupportException : Exception
	{
		public ApplicationHasNoMacroSupportException(string message)
			: base(message)
		{
		}

		public ApplicationHasNoMacroSupportException()
		{
		}
	}

	public class CompatibilityException : Exception
	{
		public CompatibilityException(string message)
			: base(message)
		{
		}

		public CompatibilityException()
		{
		}
	}

	public class UnableToGetNumberOfApplicationInstancesException : Exception
	{
		public UnableToGetNumberOfApplicationInstancesException(string message)
			: base(message)
		{
		}

		public UnableToGetNumberOfApplicationInstancesException()
		{
		}
	}

	/// <summary>
	/// Size and content of the z-position list are reported as separate types, mapped from
	/// INVALID_ZPOSITIONLIST_SIZE and INVALID_ZPOSITIONLIST_CONTENT, so a handler can react to each
	/// one on its own.
	/// </summary>
	public class InvalidZPositionListSizeException : Exception
	{
		public InvalidZPositionListSizeException(string message)
			: base(message)
		{
		}

		public InvalidZPositionListSizeException()
		{
		}
	}

	public class InvalidZPositionListContentException : Exception
	{
		public InvalidZPositionListContentException(string message)
			: base(message)
		{
		}

		public InvalidZPositionListContentException()
		{
		}
	}

	/// <summary>
	/// Raised for TOO_MANY_ELEMENTS_IN_SCENE, the last code emitException checks before its
	/// fallback.
	/// </summary>
	public class TooManyElementsInSceneException : Exception
	{
		public TooManyElementsInSceneException(string message)
			: base(message)
		{
		}

		public TooManyElementsInSceneException()
		{
		}
	}
}

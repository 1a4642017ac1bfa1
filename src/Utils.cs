/*
 * Converts between the managed Vector2 and Vector3 classes and native vector structs, releases
 * native objects and handles, and turns native error codes into managed exceptions. The ToNative
 * methods fill storage the caller supplies. They first run the matching construct call from
 * Module1, then write the components into the struct as consecutive ints or floats, and return the
 * same pointer. The ToManaged methods read the same offsets into a new managed object. Free,
 * deleteAndSetPtrToZero and Cleanup call the matching native delete and then clear the caller's
 * variable through ref. emitException always throws.
 */
using System;
using System.ComponentModel;

namespace BRIRETO.Project.Interop
{
	public class Utils
	{
		/// <summary>
		/// o must point to writable storage for the native struct, which is treated as two ints,
		/// with x at offset 0 and y at offset 4. The construct call runs before the writes, so the
		/// managed values are what remain in the first two slots.
		/// </summary>
		internal unsafe static brireto.project.Vector2Int* ToNativeVector2Int(brireto.project.Vector2Int* o, Vector2<int> managedVector2)
		{
			Module1.ConstructVector2Int(o);
			((int*)o)[0] = managedVector2.x;
			((int*)o)[1] = managedVector2.y;
			return o;
		}

		/// <summary>
		/// This uses the same pattern with floats: x and y go into the first two 4-byte slots, so a
		/// managed Vector2&lt;float&gt;(1.5f, -2f) gives 1.5 and then -2 in the struct.
		/// </summary>
		internal unsafe static brireto.project.Vector2Float* ToNativeVector2Float(brireto.project.Vector2Float* o, Vector2<float> managedVector2)
		{
			Module1.ConstructVector2Float(o);
			((float*)o)[0] = managedVector2.x;
			((float*)o)[1] = managedVector2.y;
			return o;
		}

		/// <summary>
		/// Reads the first two ints into a new managed object, so later changes on either side are
		/// not shared. nativeVector2 must not be null, because it is dereferenced directly.
		/// </summary>
		internal unsafe static Vector2<int> ToManagedVector2Int(brireto.project.Vector2Int* nativeVector2)
		{
			Vector2<int> vector2 = new Vector2<int>();
			vector2.x = ((int*)nativeVector2)[0];
			vector2.y = ((int*)nativeVector2)[1];
			return vector2;
		}

		internal unsafe static Vector2<float> ToManagedVector2Float(brireto.project.Vector2Float* nativeVector2)
		{
			Vector2<float> vector2 = new Vector2<float>();
			vector2.x = ((float*)nativeVector2)[0];
			vector2.y = ((float*)nativeVector2)[1];
			return vector2;
		}

		/// <summary>
		/// The three components go to offsets 0, 4 and 8 in x, y, z order; Vector3&lt;int&gt;(1, 2,
		/// 3) writes 1, 2 and 3 into the first three int slots after the construct call.
		/// </summary>
		internal unsafe static brireto.project.Vector3Int* ToNativeVector3Int(brireto.project.Vector3Int* o, Vector3<int> managedVector3)
		{
			Module1.ConstructVector3Int(o);
			((int*)o)[0] = managedVector3.x;
			((int*)o)[1] = managedVector3.y;
			((int*)o)[2] = managedVector3.z;
			return o;
		}

		internal unsafe static brireto.project.Vector3Float* ToNativeVector3Float(brireto.project.Vector3Float* o, Vector3<float> managedVector3)
		{
			Module1.ConstructVector3Float(o);
			((float*)o)[0] = managedVector3.x;
			((float*)o)[1] = managedVector3.y;
			((float*)o)[2] = managedVector3.z;
			return o;
		}

		/// <summary>
		/// Reads x, y and z from the first three float slots into a new managed object; the native
		/// struct is left unchanged and is not freed.
		/// </summary>
		internal unsafe static Vector3<float> ToManagedVector3Float(brireto.project.Vector3Float* nativeVector3)
		{
			Vector3<float> vector = new Vector3<float>();
			vector.x = ((float*)nativeVector3)[0];
			vector.y = ((float*)nativeVector3)[1];
			vector.z = ((float*)nativeVector3)[2];
			return vector;
		}

		internal unsafe static Vector3<int> ToManagedVector3Int(brireto.project.Vector3Int* nativeVector3)
		{
			Vector3<int> vector = new Vector3<int>();
			vector.x = ((int*)nativeVector3)[0];
			vector.y = ((int*)nativeVector3)[1];
			vector.z = ((int*)nativeVector3)[2];
			return vector;
		}

		/// <summary>
		/// Calls the native delete and then sets the caller's pointer to null through ref, so that
		/// variable no longer holds the released address.
		/// </summary>
		internal unsafe static void Free(ref brireto.project.Project* nativePtr)
		{
			Api.talnenex_delete(nativePtr);
			nativePtr = null;
		}

		internal unsafe static void Free(ref brireto.project.ReconstructionDescriptor* nativePtr)
		{
			Api.brireto_reconstruction_descriptor_delete(nativePtr);
			nativePtr = null;
		}

		/// <summary>
		/// Uses the same delete-then-null pattern as Free, for MetaInfo through MetaInfoHelper.
		/// </summary>
		internal unsafe static void deleteAndSetPtrToZero(ref brireto.project.MetaInfo* nativePtr)
		{
			MetaInfoHelper.delete(nativePtr);
			nativePtr = null;
		}

		internal unsafe static void deleteAndSetPtrToZero(ref brireto.project.RemoteControlClient* nativePtr)
		{
			RcClientHelper.delete(nativePtr);
			nativePtr = null;
		}

		/// <summary>
		/// Assigning default resets the caller's variable to its default value after the native
		/// delete; any other variables that hold the same handle are not changed.
		/// </summary>
		internal static void Cleanup(ref DeviceHandle.VolumeDescriptor handle)
		{
			NativeMethods.projectProcessEditVolumeDescriptorDelete(handle);
			handle = default;
		}

		internal static void Cleanup(ref DeviceHandle.VolumeDescriptor.File handle)
		{
			NativeMethods.projectProcessEditVolumeDescriptorFileDelete(handle);
			handle = default;
		}

		internal static void Cleanup(ref DeviceHandle.Job handle)
		{
			NativeMethods.projectProcessEditJobDelete(handle);
			handle = default;
		}

		internal static void Cleanup(ref DeviceHandle.Job.PathReplacement handle)
		{
			NativeMethods.projectProcessEditJobPathReplacementDelete(handle);
			handle = default;
		}

		internal static void Cleanup(ref DeviceHandle.Job.FilenameReplacement handle)
		{
			NativeMethods.projectProcessEditJobFilenameReplacementDelete(handle);
			handle = default;
		}

		internal static void Cleanup(ref DeviceHandle.RemoteHandle handle)
		{
			RcClientHelper.deleteHandle(handle);
			handle = default;
		}

		internal static VolumeDescriptor.File nativeFileToManagedFile(DeviceHandle.VolumeDescriptor.File nativeFile)
		{
			return new VolumeDescriptor.File(nativeFile);
		}

		/// <summary>
		/// Every path ends in a throw, so this never returns normally and must be called only after
		/// a call has reported an error. Most codes map to the interop exception of matching name,
		/// but INVALID_ARGUMENT, INVALID_ENUMERATION, OUT_OF_MEMORY and UNKNOWN_REFERENCE map to
		/// framework types. The checks run in order and the first equal code wins.
		/// </summary>
		internal static void emitException(brireto.project.Error.ErrorCode errorCode)
		{
			if (errorCode == brireto.project.Error.ErrorCode.GENERIC_ERROR)
			{
				throw new GenericException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.OUT_OF_MEMORY)
			{
				throw new OutOfMemoryException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_ARGUMENT)
			{
				throw new ArgumentException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_ENUMERATION)
			{
				throw new InvalidEnumArgumentException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.PERMISSION_DENIED)
			{
				throw new PermissionDeniedException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.UNKNOWN_REFERENCE)
			{
				// UNKNOWN_REFERENCE comes out as System.IO.FileNotFoundException, so catch blocks
				// written for file errors also receive it.
				throw new System.IO.FileNotFoundException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_RESOLUTION)
			{
				throw new InvalidResolutionException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_VOXEL_SKIP)
			{
				throw new InvalidVoxelSkipException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_FILE_FORMAT)
			{
				throw new InvalidFileFormatException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_FILE_NAME)
			{
				throw new InvalidFileNameException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_SIZE)
			{
				throw new InvalidSizeException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_DATA_TYPE)
			{
				throw new InvalidDataTypeException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_FILE_COUNT)
			{
				throw new InvalidFileCountException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_POSITIONS)
			{
				throw new InvalidPositionsException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.UNABLE_TO_CREATE_FOLDER)
			{
				throw new UnableToCreateFolderException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.UNABLE_TO_DELETE_FOLDER)
			{
				throw new UnableToDeleteFolderException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.UNABLE_TO_SAVE_PROJECT)
			{
				throw new UnableToSaveProjectException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.UNABLE_TO_LOAD_PROJECT)
			{
				throw new UnableToLoadProjectException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.UNABLE_TO_FIND_PROJECT_CONVERTER)
			{
				throw new UnableToFindProjectConverterException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.GENERIC_REMOTE_CONTROL_ERROR)
			{
				throw new GenericRemoteControlException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_REMOTE_HANDLE)
			{
				throw new InvalidRemoteHandleException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.SERVICE_IS_NOT_AVAILABLE)
			{
				throw new RemoteControlServiceIsNotAvailableException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.MAXIMUM_NUMBRER_OF_INSTANCE_IS_REACHED)
			{
				throw new MaximumNumberOfApplicationInstancesIsReachedException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.UNABLE_TO_CREATE_APPLICATION)
			{
				throw new UnableToCreateApplicationException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.UNABLE_TO_TERMINATE_APPLICATION)
			{
				throw new UnableToTerminateApplicationException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.APPLICATION_IS_BUSY)
			{
				throw new ApplicationIsBusyException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.NO_TASK_TO_ABORT)
			{
				throw new NoTaskToAbortException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.GENERIC_LICENCE_ERROR)
			{
				throw new GenericLicenseException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.APPLICATION_IS_UNEXPECTEDLY_CLOSED)
			{
				throw new ApplicationIsUnexpectedlyClosedException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.APPLICATION_HAS_NO_MACRO_SUPPORT)
			{
				throw new ApplicationHasNoMacroSupportException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.COMPATIBILITY_ERROR)
			{
				throw new CompatibilityException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.UNABLE_TO_GET_NUMBER_OF_INSTANCES)
			{
				throw new UnableToGetNumberOfApplicationInstancesException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_ZPOSITIONLIST_SIZE)
			{
				throw new InvalidZPositionListSizeException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.INVALID_ZPOSITIONLIST_CONTENT)
			{
				throw new InvalidZPositionListContentException();
			}
			if (errorCode == brireto.project.Error.ErrorCode.TOO_MANY_ELEMENTS_IN_SCENE)
			{
				throw new TooManyElementsInSceneException();
			}
			// Any code not matched above ends here as a GenericException, the same type that
			// GENERIC_ERROR produces.
			throw new GenericException();
		}
	}
}

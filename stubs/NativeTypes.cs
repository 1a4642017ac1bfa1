// Stand-in for the types of the native project SDK that the wrapper calls: the native objects
// (plain structs in memory that the stand-in allocates and frees), the native enums (int enums
// whose numbers are the managed enums' numbers, with only the members that code names), the
// native error codes and the handle types. It is not the SDK: it only stores what it is given.
using System.Runtime.InteropServices;

namespace brireto.project
{
	internal struct Vector2Int { internal int x, y; }
	internal struct Vector2Float { internal float x, y; }
	internal struct Vector3Int { internal int x, y, z; }
	internal struct Vector3Float { internal float x, y, z; }

	internal static class Error
	{
		internal enum ErrorCode
		{
			GENERIC_ERROR = 1, OUT_OF_MEMORY, INVALID_ARGUMENT, INVALID_ENUMERATION, PERMISSION_DENIED,
			UNKNOWN_REFERENCE, INVALID_RESOLUTION, INVALID_VOXEL_SKIP, INVALID_FILE_FORMAT, INVALID_FILE_NAME,
			INVALID_SIZE, INVALID_DATA_TYPE, INVALID_FILE_COUNT, INVALID_POSITIONS, UNABLE_TO_CREATE_FOLDER,
			UNABLE_TO_DELETE_FOLDER, UNABLE_TO_SAVE_PROJECT, UNABLE_TO_LOAD_PROJECT, UNABLE_TO_FIND_PROJECT_CONVERTER,
			GENERIC_REMOTE_CONTROL_ERROR, INVALID_REMOTE_HANDLE, SERVICE_IS_NOT_AVAILABLE,
			MAXIMUM_NUMBRER_OF_INSTANCE_IS_REACHED, UNABLE_TO_CREATE_APPLICATION, UNABLE_TO_TERMINATE_APPLICATION,
			APPLICATION_IS_BUSY, NO_TASK_TO_ABORT, GENERIC_LICENCE_ERROR, APPLICATION_IS_UNEXPECTEDLY_CLOSED,
			APPLICATION_HAS_NO_MACRO_SUPPORT, COMPATIBILITY_ERROR, UNABLE_TO_GET_NUMBER_OF_INSTANCES,
			INVALID_ZPOSITIONLIST_SIZE, INVALID_ZPOSITIONLIST_CONTENT, TOO_MANY_ELEMENTS_IN_SCENE,
		}
	}

	/// <summary>
	/// A growable array in native memory. A zeroed list is an empty one.
	/// </summary>
	internal unsafe struct NativeList<T> where T : unmanaged
	{
		internal T* items;
		internal int count;

		internal T get(int index)
		{
			return index < 0 || index >= count ? default : items[index];
		}

		internal void add(T item)
		{
			items = (T*)NativeMemory.Realloc(items, (nuint)((count + 1) * sizeof(T)));
			items[count++] = item;
		}

		internal bool removeAt(int index)
		{
			if (index < 0 || index >= count)
			{
				return false;
			}
			for (int i = index; i < count - 1; i++)
			{
				items[i] = items[i + 1];
			}
			count--;
			return true;
		}

		internal void assign(NativeList<T> other)
		{
			free();
			for (int i = 0; i < other.count; i++)
			{
				add(other.items[i]);
			}
		}

		internal void free()
		{
			NativeMemory.Free(items);
			items = null;
			count = 0;
		}
	}

	internal unsafe struct Project
	{
		internal static class Type
		{
			internal enum Enum { Volume = BRIRETO.Project.Interop.Project.TypeEnum.Volume, Reconstruction }
		}

		internal Type.Enum type;
		internal NativeList<nint> volumes;
		internal ReconstructionDescriptor* reconstructionDescriptor;
	}

	internal struct ReconstructionDescriptor
	{
		internal reconstruction.PreprocessingMode.Enum preprocessingMode;
		internal reconstruction.Sorting.Enum projectionSorting;
		internal reconstruction.RotationDirection.Enum rotationDirection;
		internal reconstruction.ProjectionDataType.Enum projectionDataType;
		internal reconstruction.Orientation.Enum projectionOrientation;
		internal reconstruction.FileFormat.Enum projectionFileFormat;
		internal reconstruction.Endian.Enum projectionEndian;
		internal reconstruction.Smoothing.Enum projectionSmoothing;
		internal reconstruction.CalibrationMode.Enum calibrationMode;
		internal reconstruction.DetectorGeometryCorrectionMode.Enum detectorGeometryCorrectionMode;
		internal reconstruction.DetectorGeometryCorrectionSkipMode.Enum detectorGeometryCorrectionSkipMode;
		internal reconstruction.PlanarMode.Enum planarMode;
		internal reconstruction.ReconstructionMode.Enum reconstructionMode;
		internal reconstruction.AlgorithmicOptimizationMode.Enum algorithmicOptimizationMode;
		internal reconstruction.InterpolationMode.Enum interpolationMode;
		internal reconstruction.FilterMode.Enum filterMode;
		internal reconstruction.CalculationMode.Enum calculationMode;
		internal reconstruction.BeamHardeningCorrectionMode.Enum beamHardeningCorrectionMode;
		internal reconstruction.BeamHardeningCorrectionPresetMode.Enum beamHardeningCorrectionPresetMode;
		internal reconstruction.ImportMode.Enum resultImportMode;
		internal reconstruction.ClampType.Enum clampLowType, clampHighType;
		internal reconstruction.ResultDataType.Enum resultDataType;
		internal int projectionHeaderSkip, ignoreBorderPixels, detectorGeometryCorrectionSkip, projectionSkipAngle;
		internal bool projectionMirrorAxisY, projectionMirrorAxisZ, manualResultVolumeSpecificationMode, speckleRemovalMode;
		internal bool intensityVariationCompensationMode, autoRegionOfInterestMode, clampLowMode, clampHighMode;
		internal float distanceSourceObject, distanceObjectDetector, horizontalDetectorOffsetPosition, horizontalDetectorOffset;
		internal float rotationAxisTiltXZCorrection, planarSkewAngle, helixStart, helixPitch, helixCorrectionAngle;
		internal float verticalDetectorOffset, angleOffset, angleSection, projectionReadTimeout, projectionCompleteTimeout;
		internal float clampLowValue, clampHighValue;
		/// <summary>Each entry is a name in native memory (UTF-16, zero-terminated).</summary>
		internal NativeList<nint> projectionFileNames;
	}

	internal struct VolumeDescriptor
	{
		internal bool automaticSourceRangeDetectionMode, resamplingMode, autoRegionOfInterestMode;
		internal bool mirrorAxisX, mirrorAxisY, mirrorAxisZ;
		internal BRIRETO.Project.Interop.Volume.DataType.Enum destinationDataType;
		internal BRIRETO.Project.Interop.Volume.DataMappingMode.Enum dataMappingMode;
		internal BRIRETO.Project.Interop.Volume.SliceInterpolationMode.Enum sliceInterpolationMode;
		internal BRIRETO.Project.Interop.Volume.AxesSwapMode.Enum axesSwapMode;
		internal float sliceInterpolationThreshold;
		internal NativeList<nint> files;
	}

	internal struct VolumeFile
	{
		internal BRIRETO.Project.Interop.Volume.FileFormat.Enum fileFormat;
		internal BRIRETO.Project.Interop.Volume.DataType.Enum dataType;
		internal BRIRETO.Project.Interop.Volume.Endian.Enum endian;
		internal int headerSkip;
		internal NativeList<float> positions;
	}

	internal struct Job
	{
		internal NativeList<global::DeviceHandle.Job.PathReplacement.Pattern> inputPathReplacement, outputPathReplacement;
		internal NativeList<global::DeviceHandle.Job.FilenameReplacement.Pattern> inputFilenameReplacement, outputFilenameReplacement;
	}

	internal struct PathReplacement
	{
		internal NativeList<global::DeviceHandle.Job.PathReplacement.Pattern> patterns;
	}

	internal struct FilenameReplacement
	{
		internal NativeList<global::DeviceHandle.Job.FilenameReplacement.Pattern> patterns;
	}

	internal struct MetaInfo
	{
		internal int count;
		internal bool readOnly;
	}

	internal struct RemoteControlClient
	{
		internal int servicePort;
	}

	internal struct RemoteHandle
	{
		internal int instance;
	}
}

namespace brireto.project.reconstruction
{
	internal static class PreprocessingMode { internal enum Enum { } }
	internal static class Sorting { internal enum Enum { } }
	internal static class RotationDirection { internal enum Enum { } }
	internal static class ProjectionDataType { internal enum Enum { } }
	internal static class Orientation { internal enum Enum { } }
	internal static class FileFormat { internal enum Enum { } }
	internal static class Endian { internal enum Enum { } }
	internal static class Smoothing { internal enum Enum { } }
	internal static class CalibrationMode { internal enum Enum { } }
	internal static class DetectorGeometryCorrectionMode { internal enum Enum { } }
	internal static class DetectorGeometryCorrectionSkipMode { internal enum Enum { } }
	internal static class PlanarMode { internal enum Enum { } }
	internal static class ReconstructionMode { internal enum Enum { } }
	internal static class AlgorithmicOptimizationMode { internal enum Enum { } }
	internal static class InterpolationMode { internal enum Enum { } }
	internal static class FilterMode { internal enum Enum { } }
	internal static class CalculationMode { internal enum Enum { } }
	internal static class BeamHardeningCorrectionMode { internal enum Enum { } }
	internal static class BeamHardeningCorrectionPresetMode { internal enum Enum { } }
	internal static class ImportMode { internal enum Enum { } }
	internal static class ClampType { internal enum Enum { } }
	internal static class ResultDataType { internal enum Enum { } }
}

namespace brireto.project.remotecontrol
{
	internal static class ApplicationVisibility { internal enum Enum { } }
}

namespace BRIRETO.Project.Interop.Volume
{
	internal static class DataType { internal enum Enum { } }
	internal static class DataMappingMode { internal enum Enum { } }
	internal static class SliceInterpolationMode { internal enum Enum { } }
	internal static class AxesSwapMode { internal enum Enum { } }
	internal static class FileFormat { internal enum Enum { } }
	internal static class Endian { internal enum Enum { } }
}

/// <summary>
/// The handles the native side hands out: each points at a native object that its owner deletes.
/// </summary>
internal static unsafe class DeviceHandle
{
	internal struct VolumeDescriptor
	{
		internal brireto.project.VolumeDescriptor* p;

		internal struct File
		{
			internal brireto.project.VolumeFile* p;
		}
	}

	internal struct Job
	{
		internal brireto.project.Job* p;

		internal struct PathReplacement
		{
			internal brireto.project.PathReplacement* p;

			internal enum Pattern { }
		}

		internal struct FilenameReplacement
		{
			internal brireto.project.FilenameReplacement* p;

			internal enum Pattern { }
		}
	}

	internal struct RemoteHandle
	{
		internal brireto.project.RemoteHandle* p;
	}
}

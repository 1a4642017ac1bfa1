// Stand-in for the native project SDK's volume descriptor, volume file and job calls. A volume
// descriptor stores its properties and owns its files; a file stores its format, data type,
// endian, header skip and the positions set on it; a job keeps a copy of the patterns of the
// path and filename replacements handed to it.
using System.Runtime.InteropServices;
using BRIRETO.Project.Interop.Volume;
using Pattern = DeviceHandle.Job.PathReplacement.Pattern;
using FilenamePattern = DeviceHandle.Job.FilenameReplacement.Pattern;

internal static unsafe class NativeMethods
{
	internal static void projectProcessEditVolumeDescriptorDelete(DeviceHandle.VolumeDescriptor volume)
	{
		if (volume.p == null)
		{
			return;
		}
		while (volume.p->files.count > 0)
		{
			projectProcessEditVolumeDescriptorRemoveFile(volume, 0);
		}
		volume.p->files.free();
		NativeMemory.Free(volume.p);
	}

	internal static DeviceHandle.VolumeDescriptor.File projectProcessEditVolumeDescriptorAddFile(DeviceHandle.VolumeDescriptor volume)
	{
		DeviceHandle.VolumeDescriptor.File file = new DeviceHandle.VolumeDescriptor.File { p = (brireto.project.VolumeFile*)NativeMemory.AllocZeroed((nuint)sizeof(brireto.project.VolumeFile)) };
		volume.p->files.add((nint)file.p);
		return file;
	}

	internal static void projectProcessEditVolumeDescriptorRemoveFile(DeviceHandle.VolumeDescriptor volume, int index)
	{
		DeviceHandle.VolumeDescriptor.File file = projectProcessEditVolumeDescriptorGetFileUser(volume, index);
		if (volume.p->files.removeAt(index))
		{
			projectProcessEditVolumeDescriptorFileDelete(file);
		}
	}

	internal static int projectProcessEditVolumeDescriptorGetFileCount(DeviceHandle.VolumeDescriptor volume) => volume.p->files.count;

	internal static DeviceHandle.VolumeDescriptor.File projectProcessEditVolumeDescriptorGetFileUser(DeviceHandle.VolumeDescriptor volume, int index)
	{
		return new DeviceHandle.VolumeDescriptor.File { p = (brireto.project.VolumeFile*)volume.p->files.get(index) };
	}

	internal static bool projectProcessEditVolumeDescriptorGetAutomaticSourceRangeDetectionMode(DeviceHandle.VolumeDescriptor volume) => volume.p->automaticSourceRangeDetectionMode;
	internal static void projectProcessEditVolumeDescriptorSetAutomaticSourceRangeDetectionMode(DeviceHandle.VolumeDescriptor volume, bool value) => volume.p->automaticSourceRangeDetectionMode = value;
	internal static DataType.Enum projectProcessEditVolumeDescriptorGetDestinationDataType(DeviceHandle.VolumeDescriptor volume) => volume.p->destinationDataType;
	internal static void projectProcessEditVolumeDescriptorSetDestinationDataType(DeviceHandle.VolumeDescriptor volume, DataType.Enum value) => volume.p->destinationDataType = value;
	internal static DataMappingMode.Enum projectProcessEditVolumeDescriptorGetDataMappingMode(DeviceHandle.VolumeDescriptor volume) => volume.p->dataMappingMode;
	internal static void projectProcessEditVolumeDescriptorSetDataMappingMode(DeviceHandle.VolumeDescriptor volume, DataMappingMode.Enum value) => volume.p->dataMappingMode = value;
	internal static SliceInterpolationMode.Enum projectProcessEditVolumeDescriptorGetSliceInterpolationMode(DeviceHandle.VolumeDescriptor volume) => volume.p->sliceInterpolationMode;
	internal static void projectProcessEditVolumeDescriptorSetSliceInterpolationMode(DeviceHandle.VolumeDescriptor volume, SliceInterpolationMode.Enum value) => volume.p->sliceInterpolationMode = value;
	internal static float projectProcessEditVolumeDescriptorGetSliceInterpolationThreshold(DeviceHandle.VolumeDescriptor volume) => volume.p->sliceInterpolationThreshold;
	internal static void projectProcessEditVolumeDescriptorSetSliceInterpolationThreshold(DeviceHandle.VolumeDescriptor volume, float value) => volume.p->sliceInterpolationThreshold = value;
	internal static bool projectProcessEditVolumeDescriptorGetResamplingMode(DeviceHandle.VolumeDescriptor volume) => volume.p->resamplingMode;
	internal static void projectProcessEditVolumeDescriptorSetResamplingMode(DeviceHandle.VolumeDescriptor volume, bool value) => volume.p->resamplingMode = value;
	internal static bool projectProcessEditVolumeDescriptorGetAutoRegionOfInterestMode(DeviceHandle.VolumeDescriptor volume) => volume.p->autoRegionOfInterestMode;
	internal static void projectProcessEditVolumeDescriptorSetAutoRegionOfInterestMode(DeviceHandle.VolumeDescriptor volume, bool value) => volume.p->autoRegionOfInterestMode = value;
	internal static bool projectProcessEditVolumeDescriptorGetMirrorAxisX(DeviceHandle.VolumeDescriptor volume) => volume.p->mirrorAxisX;
	internal static void projectProcessEditVolumeDescriptorSetMirrorAxisX(DeviceHandle.VolumeDescriptor volume, bool value) => volume.p->mirrorAxisX = value;
	internal static bool projectProcessEditVolumeDescriptorGetMirrorAxisY(DeviceHandle.VolumeDescriptor volume) => volume.p->mirrorAxisY;
	internal static void projectProcessEditVolumeDescriptorSetMirrorAxisY(DeviceHandle.VolumeDescriptor volume, bool value) => volume.p->mirrorAxisY = value;
	internal static bool projectProcessEditVolumeDescriptorGetMirrorAxisZ(DeviceHandle.VolumeDescriptor volume) => volume.p->mirrorAxisZ;
	internal static void projectProcessEditVolumeDescriptorSetMirrorAxisZ(DeviceHandle.VolumeDescriptor volume, bool value) => volume.p->mirrorAxisZ = value;
	internal static AxesSwapMode.Enum projectProcessEditVolumeDescriptorGetAxesSwapMode(DeviceHandle.VolumeDescriptor volume) => volume.p->axesSwapMode;
	internal static void projectProcessEditVolumeDescriptorSetAxesSwapMode(DeviceHandle.VolumeDescriptor volume, AxesSwapMode.Enum value) => volume.p->axesSwapMode = value;

	internal static void projectProcessEditVolumeDescriptorFileDelete(DeviceHandle.VolumeDescriptor.File file)
	{
		if (file.p == null)
		{
			return;
		}
		file.p->positions.free();
		NativeMemory.Free(file.p);
	}

	internal static FileFormat.Enum projectProcessEditVolumeDescriptorFileGetFileFormat(DeviceHandle.VolumeDescriptor.File file) => file.p->fileFormat;
	internal static void projectProcessEditVolumeDescriptorFileSetFileFormat(DeviceHandle.VolumeDescriptor.File file, FileFormat.Enum value) => file.p->fileFormat = value;
	internal static DataType.Enum projectProcessEditVolumeDescriptorFileGetDataType(DeviceHandle.VolumeDescriptor.File file) => file.p->dataType;
	internal static void projectProcessEditVolumeDescriptorFileSetDataType(DeviceHandle.VolumeDescriptor.File file, DataType.Enum value) => file.p->dataType = value;
	internal static Endian.Enum projectProcessEditVolumeDescriptorFileGetEndian(DeviceHandle.VolumeDescriptor.File file) => file.p->endian;
	internal static void projectProcessEditVolumeDescriptorFileSetEndian(DeviceHandle.VolumeDescriptor.File file, Endian.Enum value) => file.p->endian = value;
	internal static int projectProcessEditVolumeDescriptorFileGetHeaderSkip(DeviceHandle.VolumeDescriptor.File file) => file.p->headerSkip;
	internal static void projectProcessEditVolumeDescriptorFileSetHeaderSkip(DeviceHandle.VolumeDescriptor.File file, int value) => file.p->headerSkip = value;

	internal static bool projectProcessEditVolumeDescriptorFileSetPosition(DeviceHandle.VolumeDescriptor.File file, float position)
	{
		if (!float.IsFinite(position))
		{
			return false;
		}
		file.p->positions.add(position);
		return true;
	}

	internal static int projectProcessEditVolumeDescriptorFileGetPositionCount(DeviceHandle.VolumeDescriptor.File file) => file.p->positions.count;

	internal static DeviceHandle.Job projectProcessEditJobCreate()
	{
		return new DeviceHandle.Job { p = (brireto.project.Job*)NativeMemory.AllocZeroed((nuint)sizeof(brireto.project.Job)) };
	}

	internal static void projectProcessEditJobDelete(DeviceHandle.Job job)
	{
		if (job.p == null)
		{
			return;
		}
		job.p->inputPathReplacement.free();
		job.p->outputPathReplacement.free();
		job.p->inputFilenameReplacement.free();
		job.p->outputFilenameReplacement.free();
		NativeMemory.Free(job.p);
	}

	internal static void projectProcessEditJobSetInputPathReplacement(DeviceHandle.Job job, DeviceHandle.Job.PathReplacement replacement) => job.p->inputPathReplacement.assign(replacement.p->patterns);
	internal static void projectProcessEditJobSetOutputPathReplacement(DeviceHandle.Job job, DeviceHandle.Job.PathReplacement replacement) => job.p->outputPathReplacement.assign(replacement.p->patterns);
	internal static void projectProcessEditJobSetInputFilenameReplacement(DeviceHandle.Job job, DeviceHandle.Job.FilenameReplacement replacement) => job.p->inputFilenameReplacement.assign(replacement.p->patterns);
	internal static void projectProcessEditJobSetOutputFilenameReplacement(DeviceHandle.Job job, DeviceHandle.Job.FilenameReplacement replacement) => job.p->outputFilenameReplacement.assign(replacement.p->patterns);

	internal static DeviceHandle.Job.PathReplacement projectProcessEditJobPathReplacementCreate()
	{
		return new DeviceHandle.Job.PathReplacement { p = (brireto.project.PathReplacement*)NativeMemory.AllocZeroed((nuint)sizeof(brireto.project.PathReplacement)) };
	}

	internal static void projectProcessEditJobPathReplacementDelete(DeviceHandle.Job.PathReplacement replacement)
	{
		if (replacement.p == null)
		{
			return;
		}
		replacement.p->patterns.free();
		NativeMemory.Free(replacement.p);
	}

	internal static void projectProcessEditJobPathReplacementAppend(DeviceHandle.Job.PathReplacement replacement, Pattern pattern) => replacement.p->patterns.add(pattern);

	internal static DeviceHandle.Job.FilenameReplacement projectProcessEditJobFilenameReplacementCreate()
	{
		return new DeviceHandle.Job.FilenameReplacement { p = (brireto.project.FilenameReplacement*)NativeMemory.AllocZeroed((nuint)sizeof(brireto.project.FilenameReplacement)) };
	}

	internal static void projectProcessEditJobFilenameReplacementDelete(DeviceHandle.Job.FilenameReplacement replacement)
	{
		if (replacement.p == null)
		{
			return;
		}
		replacement.p->patterns.free();
		NativeMemory.Free(replacement.p);
	}

	internal static void projectProcessEditJobFilenameReplacementAppend(DeviceHandle.Job.FilenameReplacement replacement, FilenamePattern pattern) => replacement.p->patterns.add(pattern);
}

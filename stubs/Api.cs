// Stand-in for the native project SDK's project and reconstruction descriptor calls. A project
// holds its type, the volumes it owns and, for a reconstruction project, one reconstruction
// descriptor. The descriptor stores every property it is given; setPlanarSkewAngle and
// setHelixCorrectionAngle accept a finite angle from -180 to 180 degrees and keep the old value
// otherwise.
using System;
using System.Runtime.InteropServices;
using brireto.project;
using brireto.project.reconstruction;

internal static unsafe class Api
{
	internal static Project* talnenex_create(Project.Type.Enum type)
	{
		Project* project = (Project*)NativeMemory.AllocZeroed((nuint)sizeof(Project));
		project->type = type;
		if (type == Project.Type.Enum.Reconstruction)
		{
			project->reconstructionDescriptor = (ReconstructionDescriptor*)NativeMemory.AllocZeroed((nuint)sizeof(ReconstructionDescriptor));
		}
		return project;
	}

	internal static void talnenex_delete(Project* project)
	{
		if (project == null)
		{
			return;
		}
		talnenex_setVolumeCount(project, 0);
		brireto_reconstruction_descriptor_delete(project->reconstructionDescriptor);
		NativeMemory.Free(project);
	}

	internal static Project.Type.Enum talnenex_get_type(Project* project) => project->type;

	internal static ReconstructionDescriptor* talnenex_getReconstructionDescriptor(Project* project) => project->reconstructionDescriptor;

	internal static void talnenex_setVolumeCount(Project* project, uint count)
	{
		while (project->volumes.count < count)
		{
			project->volumes.add((nint)NativeMemory.AllocZeroed((nuint)sizeof(VolumeDescriptor)));
		}
		while (project->volumes.count > count)
		{
			NativeMethods.projectProcessEditVolumeDescriptorDelete(new DeviceHandle.VolumeDescriptor { p = (VolumeDescriptor*)project->volumes.get(project->volumes.count - 1) });
			project->volumes.removeAt(project->volumes.count - 1);
		}
		if (count == 0)
		{
			project->volumes.free();
		}
	}

	internal static uint talnenex_getVolumeCount(Project* project) => (uint)project->volumes.count;

	internal static DeviceHandle.VolumeDescriptor talnenex_getVolume(Project* project, uint index)
	{
		return new DeviceHandle.VolumeDescriptor { p = (VolumeDescriptor*)project->volumes.get((int)index) };
	}

	internal static void brireto_reconstruction_descriptor_delete(ReconstructionDescriptor* descriptor)
	{
		if (descriptor == null)
		{
			return;
		}
		brireto_reconstruction_descriptor_clearProjectionFileNameList(descriptor);
		NativeMemory.Free(descriptor);
	}

	internal static bool brireto_reconstruction_descriptor_setPlanarSkewAngle(ReconstructionDescriptor* d, float value)
	{
		return setAngle(&d->planarSkewAngle, value);
	}

	internal static bool brireto_reconstruction_descriptor_setHelixCorrectionAngle(ReconstructionDescriptor* d, float value)
	{
		return setAngle(&d->helixCorrectionAngle, value);
	}

	private static bool setAngle(float* angle, float value)
	{
		if (!(value >= -180f && value <= 180f))
		{
			return false;
		}
		*angle = value;
		return true;
	}

	internal static bool brireto_reconstruction_descriptor_addProjectionFileName(ReconstructionDescriptor* d, string fileName)
	{
		if (string.IsNullOrEmpty(fileName))
		{
			return false;
		}
		d->projectionFileNames.add(Marshal.StringToHGlobalUni(fileName));
		return true;
	}

	internal static bool brireto_reconstruction_descriptor_removeProjectionFileName(ReconstructionDescriptor* d, int index)
	{
		nint name = d->projectionFileNames.get(index);
		if (!d->projectionFileNames.removeAt(index))
		{
			return false;
		}
		Marshal.FreeHGlobal(name);
		return true;
	}

	internal static void brireto_reconstruction_descriptor_clearProjectionFileNameList(ReconstructionDescriptor* d)
	{
		for (int i = 0; i < d->projectionFileNames.count; i++)
		{
			Marshal.FreeHGlobal(d->projectionFileNames.get(i));
		}
		d->projectionFileNames.free();
	}

	internal static int brireto_reconstruction_descriptor_projectionFileNameListSize(ReconstructionDescriptor* d) => d->projectionFileNames.count;

	internal static PreprocessingMode.Enum brireto_reconstruction_descriptor_get_preprocessing_mode(ReconstructionDescriptor* d) => d->preprocessingMode;
	internal static void brireto_reconstruction_descriptor_set_preprocessing_mode(ReconstructionDescriptor* d, PreprocessingMode.Enum value) => d->preprocessingMode = value;
	internal static Sorting.Enum brireto_reconstruction_descriptor_get_projection_sorting(ReconstructionDescriptor* d) => d->projectionSorting;
	internal static void brireto_reconstruction_descriptor_set_projection_sorting(ReconstructionDescriptor* d, Sorting.Enum value) => d->projectionSorting = value;
	internal static RotationDirection.Enum brireto_reconstruction_descriptor_get_rotation_direction(ReconstructionDescriptor* d) => d->rotationDirection;
	internal static void brireto_reconstruction_descriptor_set_rotation_direction(ReconstructionDescriptor* d, RotationDirection.Enum value) => d->rotationDirection = value;
	internal static ProjectionDataType.Enum brireto_reconstruction_descriptor_get_projection_data_type(ReconstructionDescriptor* d) => d->projectionDataType;
	internal static void brireto_reconstruction_descriptor_set_projection_data_type(ReconstructionDescriptor* d, ProjectionDataType.Enum value) => d->projectionDataType = value;
	internal static Orientation.Enum brireto_reconstruction_descriptor_get_projection_orientation(ReconstructionDescriptor* d) => d->projectionOrientation;
	internal static void brireto_reconstruction_descriptor_set_projection_orientation(ReconstructionDescriptor* d, Orientation.Enum value) => d->projectionOrientation = value;
	internal static FileFormat.Enum brireto_reconstruction_descriptor_get_projection_file_format(ReconstructionDescriptor* d) => d->projectionFileFormat;
	internal static void brireto_reconstruction_descriptor_set_projection_file_format(ReconstructionDescriptor* d, FileFormat.Enum value) => d->projectionFileFormat = value;
	internal static Endian.Enum brireto_reconstruction_descriptor_get_projection_endian(ReconstructionDescriptor* d) => d->projectionEndian;
	internal static void brireto_reconstruction_descriptor_set_projection_endian(ReconstructionDescriptor* d, Endian.Enum value) => d->projectionEndian = value;
	internal static int brireto_reconstruction_descriptor_get_projection_header_skip(ReconstructionDescriptor* d) => d->projectionHeaderSkip;
	internal static void brireto_reconstruction_descriptor_set_projection_header_skip(ReconstructionDescriptor* d, int value) => d->projectionHeaderSkip = value;
	internal static bool brireto_reconstruction_descriptor_get_projection_mirror_axis_Y(ReconstructionDescriptor* d) => d->projectionMirrorAxisY;
	internal static void brireto_reconstruction_descriptor_set_projection_mirror_axis_Y(ReconstructionDescriptor* d, bool value) => d->projectionMirrorAxisY = value;
	internal static bool brireto_reconstruction_descriptor_get_projection_mirror_axis_Z(ReconstructionDescriptor* d) => d->projectionMirrorAxisZ;
	internal static void brireto_reconstruction_descriptor_set_projection_mirror_axis_Z(ReconstructionDescriptor* d, bool value) => d->projectionMirrorAxisZ = value;
	internal static int brireto_reconstruction_descriptor_get_ignore_border_pixels(ReconstructionDescriptor* d) => d->ignoreBorderPixels;
	internal static void brireto_reconstruction_descriptor_set_ignore_border_pixels(ReconstructionDescriptor* d, int value) => d->ignoreBorderPixels = value;
	internal static Smoothing.Enum brireto_reconstruction_descriptor_get_projection_smoothing(ReconstructionDescriptor* d) => d->projectionSmoothing;
	internal static void brireto_reconstruction_descriptor_set_projection_smoothing(ReconstructionDescriptor* d, Smoothing.Enum value) => d->projectionSmoothing = value;
	internal static CalibrationMode.Enum brireto_reconstruction_descriptor_get_calibration_mode(ReconstructionDescriptor* d) => d->calibrationMode;
	internal static void brireto_reconstruction_descriptor_set_calibration_mode(ReconstructionDescriptor* d, CalibrationMode.Enum value) => d->calibrationMode = value;
	internal static float brireto_reconstruction_descriptor_get_distance_source_object(ReconstructionDescriptor* d) => d->distanceSourceObject;
	internal static void brireto_reconstruction_descriptor_set_distance_source_object(ReconstructionDescriptor* d, float value) => d->distanceSourceObject = value;
	internal static float brireto_reconstruction_descriptor_get_distance_object_detector(ReconstructionDescriptor* d) => d->distanceObjectDetector;
	internal static void brireto_reconstruction_descriptor_set_distance_object_detector(ReconstructionDescriptor* d, float value) => d->distanceObjectDetector = value;
	internal static bool brireto_reconstruction_descriptor_get_manual_result_volume_specification_mode(ReconstructionDescriptor* d) => d->manualResultVolumeSpecificationMode;
	internal static void brireto_reconstruction_descriptor_set_manual_result_volume_specification_mode(ReconstructionDescriptor* d, bool value) => d->manualResultVolumeSpecificationMode = value;
	internal static float brireto_reconstruction_descriptor_get_horizontal_detector_offset_position(ReconstructionDescriptor* d) => d->horizontalDetectorOffsetPosition;
	internal static void brireto_reconstruction_descriptor_set_horizontal_detector_offset_position(ReconstructionDescriptor* d, float value) => d->horizontalDetectorOffsetPosition = value;
	internal static DetectorGeometryCorrectionMode.Enum brireto_reconstruction_descriptor_get_detector_geometry_correction_mode(ReconstructionDescriptor* d) => d->detectorGeometryCorrectionMode;
	internal static void brireto_reconstruction_descriptor_set_detector_geometry_correction_mode(ReconstructionDescriptor* d, DetectorGeometryCorrectionMode.Enum value) => d->detectorGeometryCorrectionMode = value;
	internal static DetectorGeometryCorrectionSkipMode.Enum brireto_reconstruction_descriptor_get_detector_geometry_correction_skip_mode(ReconstructionDescriptor* d) => d->detectorGeometryCorrectionSkipMode;
	internal static void brireto_reconstruction_descriptor_set_detector_geometry_correction_skip_mode(ReconstructionDescriptor* d, DetectorGeometryCorrectionSkipMode.Enum value) => d->detectorGeometryCorrectionSkipMode = value;
	internal static int brireto_reconstruction_descriptor_get_detector_geometry_correction_skip(ReconstructionDescriptor* d) => d->detectorGeometryCorrectionSkip;
	internal static void brireto_reconstruction_descriptor_set_detector_geometry_correction_skip(ReconstructionDescriptor* d, int value) => d->detectorGeometryCorrectionSkip = value;
	internal static float brireto_reconstruction_descriptor_get_horizontal_detector_offset(ReconstructionDescriptor* d) => d->horizontalDetectorOffset;
	internal static void brireto_reconstruction_descriptor_set_horizontal_detector_offset(ReconstructionDescriptor* d, float value) => d->horizontalDetectorOffset = value;
	internal static float brireto_reconstruction_descriptor_get_rotation_axis_tilt_XZ_correction(ReconstructionDescriptor* d) => d->rotationAxisTiltXZCorrection;
	internal static void brireto_reconstruction_descriptor_set_rotation_axis_tilt_XZ_correction(ReconstructionDescriptor* d, float value) => d->rotationAxisTiltXZCorrection = value;
	internal static PlanarMode.Enum brireto_reconstruction_descriptor_get_planar_mode(ReconstructionDescriptor* d) => d->planarMode;
	internal static void brireto_reconstruction_descriptor_set_planar_mode(ReconstructionDescriptor* d, PlanarMode.Enum value) => d->planarMode = value;
	internal static float brireto_reconstruction_descriptor_get_vertical_detector_offset(ReconstructionDescriptor* d) => d->verticalDetectorOffset;
	internal static void brireto_reconstruction_descriptor_set_vertical_detector_offset(ReconstructionDescriptor* d, float value) => d->verticalDetectorOffset = value;
	internal static float brireto_reconstruction_descriptor_get_angle_offset(ReconstructionDescriptor* d) => d->angleOffset;
	internal static void brireto_reconstruction_descriptor_set_angle_offset(ReconstructionDescriptor* d, float value) => d->angleOffset = value;
	internal static float brireto_reconstruction_descriptor_get_angle_section(ReconstructionDescriptor* d) => d->angleSection;
	internal static void brireto_reconstruction_descriptor_set_angle_section(ReconstructionDescriptor* d, float value) => d->angleSection = value;
	internal static ReconstructionMode.Enum brireto_reconstruction_descriptor_get_reconstruction_mode(ReconstructionDescriptor* d) => d->reconstructionMode;
	internal static void brireto_reconstruction_descriptor_set_reconstruction_mode(ReconstructionDescriptor* d, ReconstructionMode.Enum value) => d->reconstructionMode = value;
	internal static AlgorithmicOptimizationMode.Enum brireto_reconstruction_descriptor_get_algorithmic_optimization_mode(ReconstructionDescriptor* d) => d->algorithmicOptimizationMode;
	internal static void brireto_reconstruction_descriptor_set_algorithmic_optimization_mode(ReconstructionDescriptor* d, AlgorithmicOptimizationMode.Enum value) => d->algorithmicOptimizationMode = value;
	internal static InterpolationMode.Enum brireto_reconstruction_descriptor_get_interpolation_mode(ReconstructionDescriptor* d) => d->interpolationMode;
	internal static void brireto_reconstruction_descriptor_set_interpolation_mode(ReconstructionDescriptor* d, InterpolationMode.Enum value) => d->interpolationMode = value;
	internal static FilterMode.Enum brireto_reconstruction_descriptor_get_filter_mode(ReconstructionDescriptor* d) => d->filterMode;
	internal static void brireto_reconstruction_descriptor_set_filter_mode(ReconstructionDescriptor* d, FilterMode.Enum value) => d->filterMode = value;
	internal static bool brireto_reconstruction_descriptor_get_speckle_removal_mode(ReconstructionDescriptor* d) => d->speckleRemovalMode;
	internal static void brireto_reconstruction_descriptor_set_speckle_removal_mode(ReconstructionDescriptor* d, bool value) => d->speckleRemovalMode = value;
	internal static CalculationMode.Enum brireto_reconstruction_descriptor_get_calculation_mode(ReconstructionDescriptor* d) => d->calculationMode;
	internal static void brireto_reconstruction_descriptor_set_calculation_mode(ReconstructionDescriptor* d, CalculationMode.Enum value) => d->calculationMode = value;
	internal static bool brireto_reconstruction_descriptor_get_intensity_variation_compensation_mode(ReconstructionDescriptor* d) => d->intensityVariationCompensationMode;
	internal static void brireto_reconstruction_descriptor_set_intensity_variation_compensation_mode(ReconstructionDescriptor* d, bool value) => d->intensityVariationCompensationMode = value;
	internal static BeamHardeningCorrectionMode.Enum brireto_reconstruction_descriptor_get_beam_hardening_correction_mode(ReconstructionDescriptor* d) => d->beamHardeningCorrectionMode;
	internal static void brireto_reconstruction_descriptor_set_beam_hardening_correction_mode(ReconstructionDescriptor* d, BeamHardeningCorrectionMode.Enum value) => d->beamHardeningCorrectionMode = value;
	internal static BeamHardeningCorrectionPresetMode.Enum brireto_reconstruction_descriptor_get_beam_hardening_correction_preset_mode(ReconstructionDescriptor* d) => d->beamHardeningCorrectionPresetMode;
	internal static void brireto_reconstruction_descriptor_set_beam_hardening_correction_preset_mode(ReconstructionDescriptor* d, BeamHardeningCorrectionPresetMode.Enum value) => d->beamHardeningCorrectionPresetMode = value;
	internal static float brireto_reconstruction_descriptor_get_projection_read_timeout(ReconstructionDescriptor* d) => d->projectionReadTimeout;
	internal static void brireto_reconstruction_descriptor_set_projection_read_timeout(ReconstructionDescriptor* d, float value) => d->projectionReadTimeout = value;
	internal static float brireto_reconstruction_descriptor_get_projection_complete_timeout(ReconstructionDescriptor* d) => d->projectionCompleteTimeout;
	internal static void brireto_reconstruction_descriptor_set_projection_complete_timeout(ReconstructionDescriptor* d, float value) => d->projectionCompleteTimeout = value;
	internal static bool brireto_reconstruction_descriptor_get_auto_region_of_interest_mode(ReconstructionDescriptor* d) => d->autoRegionOfInterestMode;
	internal static void brireto_reconstruction_descriptor_set_auto_region_of_interest_mode(ReconstructionDescriptor* d, bool value) => d->autoRegionOfInterestMode = value;
	internal static int brireto_reconstruction_descriptor_get_projection_skip_angle(ReconstructionDescriptor* d) => d->projectionSkipAngle;
	internal static void brireto_reconstruction_descriptor_set_projection_skip_angle(ReconstructionDescriptor* d, int value) => d->projectionSkipAngle = value;
	internal static bool brireto_reconstruction_descriptor_get_clamp_low_mode(ReconstructionDescriptor* d) => d->clampLowMode;
	internal static void brireto_reconstruction_descriptor_set_clamp_low_mode(ReconstructionDescriptor* d, bool value) => d->clampLowMode = value;
	internal static ClampType.Enum brireto_reconstruction_descriptor_get_clamp_low_type(ReconstructionDescriptor* d) => d->clampLowType;
	internal static void brireto_reconstruction_descriptor_set_clamp_low_type(ReconstructionDescriptor* d, ClampType.Enum value) => d->clampLowType = value;
	internal static float brireto_reconstruction_descriptor_get_clamp_low_value(ReconstructionDescriptor* d) => d->clampLowValue;
	internal static void brireto_reconstruction_descriptor_set_clamp_low_value(ReconstructionDescriptor* d, float value) => d->clampLowValue = value;
	internal static bool brireto_reconstruction_descriptor_get_clamp_high_mode(ReconstructionDescriptor* d) => d->clampHighMode;
	internal static void brireto_reconstruction_descriptor_set_clamp_high_mode(ReconstructionDescriptor* d, bool value) => d->clampHighMode = value;
	internal static ClampType.Enum brireto_reconstruction_descriptor_get_clamp_high_type(ReconstructionDescriptor* d) => d->clampHighType;
	internal static void brireto_reconstruction_descriptor_set_clamp_high_type(ReconstructionDescriptor* d, ClampType.Enum value) => d->clampHighType = value;
	internal static float brireto_reconstruction_descriptor_get_clamp_high_value(ReconstructionDescriptor* d) => d->clampHighValue;
	internal static void brireto_reconstruction_descriptor_set_clamp_high_value(ReconstructionDescriptor* d, float value) => d->clampHighValue = value;
	internal static ImportMode.Enum brireto_reconstruction_descriptor_getResultImportMode(ReconstructionDescriptor* d) => d->resultImportMode;
	internal static void brireto_reconstruction_descriptor_setResultImportMode(ReconstructionDescriptor* d, ImportMode.Enum value) => d->resultImportMode = value;
	internal static ResultDataType.Enum brireto_reconstruction_descriptor_getResultDataType(ReconstructionDescriptor* d) => d->resultDataType;
	internal static void brireto_reconstruction_descriptor_setResultDataType(ReconstructionDescriptor* d, ResultDataType.Enum value) => d->resultDataType = value;
	internal static float brireto_reconstruction_descriptor_get_helix_start(ReconstructionDescriptor* d) => d->helixStart;
	internal static float brireto_reconstruction_descriptor_get_helix_pitch(ReconstructionDescriptor* d) => d->helixPitch;
	internal static float brireto_reconstruction_descriptor_get_planar_skew_angle(ReconstructionDescriptor* d) => d->planarSkewAngle;
	internal static float brireto_reconstruction_descriptor_get_helix_correction_angle(ReconstructionDescriptor* d) => d->helixCorrectionAngle;
	internal static void brireto_reconstruction_descriptor_setHelixStart(ReconstructionDescriptor* d, float value) => d->helixStart = value;
	internal static void brireto_reconstruction_descriptor_setHelixPitch(ReconstructionDescriptor* d, float value) => d->helixPitch = value;
}

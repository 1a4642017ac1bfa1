/*
 * Wraps a native project and its reconstruction settings in managed classes.
 * ReconstructionDescriptor holds a raw pointer to a native descriptor, and each property read or
 * write becomes one Api call on that pointer. Enum values are converted between matching managed
 * and native types by cast, and every call is followed by GC.KeepAlive so the wrapper stays
 * reachable until the call returns. Project creates the native project in its constructor and, for
 * a reconstruction project, wraps the native descriptor at once in a non-owning
 * ReconstructionDescriptor; volume wrappers are built only by setVolumeCount. Native memory is
 * released through ReleaseNative, guarded by an ownership flag, when Dispose runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices ;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

namespace BRIRETO.Project.Interop
{
	public partial class ReconstructionDescriptor : Object, IDisposable
	{
		/// <summary>
		/// Raw pointer handed to every Api call in this class; only the constructor sets it and
		/// only ReleaseNative passes it on to be freed.
		/// </summary>
		private unsafe  global::brireto.project.ReconstructionDescriptor* mNative;
		/// <summary>
		/// Used by Project to wrap the descriptor pointer returned by the native project. The
		/// wrapper is marked as not owning that pointer, so disposing or destructing this wrapper
		/// never frees the native descriptor.
		/// </summary>
		internal unsafe ReconstructionDescriptor (global::brireto.project.ReconstructionDescriptor* nativeDescriptor)
		{
			this.mNative = nativeDescriptor;
			this.mIamTheNativeOwner = false;
		}
		/// <summary>
		/// Ends in the same ReleaseNative path that Dispose uses, so the ownership check applies
		/// here too.
		/// </summary>
		private void Destruct ()
		{
			ReleaseNative ();
		}
		private unsafe void ReleaseNative ()
		{
			// Native memory is freed only when this wrapper owns it. A non-owning wrapper leaves
			// the native object to whoever owns it.
			if (this.mIamTheNativeOwner) {
				Utils.Free (ref this.mNative);
			}
		}
		/// <summary>
		/// Each enum property below has the same shape: the getter reads the native value and casts
		/// it to the managed enum, and the setter casts back and writes it. A cast keeps the
		/// numeric value without validation, so a value outside the defined members passes through
		/// unchanged in both directions.
		/// </summary>
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.PreprocessingModeEnum PreprocessingMode
		{
			get
			{
				 global::brireto.project.reconstruction.PreprocessingMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_preprocessing_mode (this.mNative);
				// Keeps the wrapper reachable until the native call has returned. Without it the
				// object could be collected and its native memory released while the call is still
				// using mNative.
				GC.KeepAlive (this);
				return (Interop.Reconstruction.PreprocessingModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_preprocessing_mode (this.mNative, (global::brireto.project.reconstruction.PreprocessingMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// The native result is returned unchanged and no bounds check on index is made on this
		/// side, so the caller learns of failure only from the return value.
		/// </summary>
		[return: MarshalAs (UnmanagedType.U1)]
		public unsafe  bool removeProjectionFileName (int index)
		{
			 bool result;
			result = Api.brireto_reconstruction_descriptor_removeProjectionFileName (this.mNative, index);
			GC.KeepAlive (this);
			return result;
		}
		[return: MarshalAs (UnmanagedType.U1)]
		public unsafe  bool addProjectionFileName (string fileName)
		{
			 bool result;
			result = Api.brireto_reconstruction_descriptor_addProjectionFileName (this.mNative, fileName);
			GC.KeepAlive (this);
			return result;
		}
		/// <summary>
		/// Empties the native list in place; projectionFileNameListSize reads 0 afterwards if the
		/// native call succeeds.
		/// </summary>
		public unsafe  void clearProjectionFileNameList ()
		{
			Api.brireto_reconstruction_descriptor_clearProjectionFileNameList (this.mNative);
			GC.KeepAlive (this);
		}
		/// <summary>
		/// Reads the length from native on every call; no count is cached on the managed side, so
		/// it reflects every add, remove and clear made before it.
		/// </summary>
		public unsafe  int projectionFileNameListSize ()
		{
			int result;
			result = Api.brireto_reconstruction_descriptor_projectionFileNameListSize (this.mNative);
			GC.KeepAlive (this);
			return result;
		}
		/// <summary>
		/// Same cast pattern as PreprocessingMode; the native value is stored as is, with no
		/// ordering applied on this side.
		/// </summary>
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.SortingEnum ProjectionSorting
		{
			get
			{
				 global::brireto.project.reconstruction.Sorting.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_projection_sorting (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.SortingEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_sorting (this.mNative, (global::brireto.project.reconstruction.Sorting.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.RotationDirectionEnum RotationDirection
		{
			get
			{
				 global::brireto.project.reconstruction.RotationDirection.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_rotation_direction (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.RotationDirectionEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_rotation_direction (this.mNative, (global::brireto.project.reconstruction.RotationDirection.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.ProjectionDataTypeEnum ProjectionDataType
		{
			get
			{
				 global::brireto.project.reconstruction.ProjectionDataType.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_projection_data_type (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.ProjectionDataTypeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_data_type (this.mNative, (global::brireto.project.reconstruction.ProjectionDataType.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.OrientationEnum ProjectionOrientation
		{
			get
			{
				 global::brireto.project.reconstruction.Orientation.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_projection_orientation (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.OrientationEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_orientation (this.mNative, (global::brireto.project.reconstruction.Orientation.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.FileFormatEnum ProjectionFileFormat
		{
			get
			{
				 global::brireto.project.reconstruction.FileFormat.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_projection_file_format (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.FileFormatEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_file_format (this.mNative, (global::brireto.project.reconstruction.FileFormat.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.EndianEnum ProjectionEndian
		{
			get
			{
				 global::brireto.project.reconstruction.Endian.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_projection_endian (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.EndianEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_endian (this.mNative, (global::brireto.project.reconstruction.Endian.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// An int passed straight through; negative values are not rejected on this side.
		/// </summary>
		public unsafe  int ProjectionHeaderSkip
		{
			get
			{
				int result;
				result = Api.brireto_reconstruction_descriptor_get_projection_header_skip (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_header_skip (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// The one-byte bool attributes on getter and setter match the other bool properties; the
		/// value itself is passed through unchanged.
		/// </summary>
		public unsafe  bool ProjectionMirrorAxisY
		{
			[return: MarshalAs (UnmanagedType.U1)]
			get
			{
				 bool result;
				result = Api.brireto_reconstruction_descriptor_get_projection_mirror_axis_Y (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			[param: MarshalAs (UnmanagedType.U1)]
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_mirror_axis_Y (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  bool ProjectionMirrorAxisZ
		{
			[return: MarshalAs (UnmanagedType.U1)]
			get
			{
				 bool result;
				result = Api.brireto_reconstruction_descriptor_get_projection_mirror_axis_Z (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			[param: MarshalAs (UnmanagedType.U1)]
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_mirror_axis_Z (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Passed through without range checks; any int, including negative, reaches the native
		/// setter.
		/// </summary>
		public unsafe  int IgnoreBorderPixels
		{
			get
			{
				int result;
				result = Api.brireto_reconstruction_descriptor_get_ignore_border_pixels (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_ignore_border_pixels (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.SmoothingEnum ProjectionSmoothing
		{
			get
			{
				 global::brireto.project.reconstruction.Smoothing.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_projection_smoothing (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.SmoothingEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_smoothing (this.mNative, (global::brireto.project.reconstruction.Smoothing.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.CalibrationModeEnum CalibrationMode
		{
			get
			{
				 global::brireto.project.reconstruction.CalibrationMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_calibration_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.CalibrationModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_calibration_mode (this.mNative, (global::brireto.project.reconstruction.CalibrationMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Floats such as this distance are written without range checks on this side, so negative
		/// values or NaN reach the native setter untouched.
		/// </summary>
		public unsafe  float DistanceSourceObject
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_distance_source_object (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_distance_source_object (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  float DistanceObjectDetector
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_distance_object_detector (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_distance_object_detector (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// A plain flag; setting it does not change any other property on the managed side.
		/// </summary>
		public unsafe  bool ManualResultVolumeSpecificationMode
		{
			[return: MarshalAs (UnmanagedType.U1)]
			get
			{
				 bool result;
				result = Api.brireto_reconstruction_descriptor_get_manual_result_volume_specification_mode (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			[param: MarshalAs (UnmanagedType.U1)]
			set
			{
				Api.brireto_reconstruction_descriptor_set_manual_result_volume_specification_mode (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  float HorizontalDetectorOffsetPosition
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_horizontal_detector_offset_position (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_horizontal_detector_offset_position (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.DetectorGeometryCorrectionModeEnum DetectorGeometryCorrectionMode
		{
			get
			{
				 global::brireto.project.reconstruction.DetectorGeometryCorrectionMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_detector_geometry_correction_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.DetectorGeometryCorrectionModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_detector_geometry_correction_mode (this.mNative, (global::brireto.project.reconstruction.DetectorGeometryCorrectionMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Separate from DetectorGeometryCorrectionSkip below; setting the mode does not write the
		/// skip count, so callers set each one they need.
		/// </summary>
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.DetectorGeometryCorrectionSkipModeEnum DetectorGeometryCorrectionSkipMode
		{
			get
			{
				 global::brireto.project.reconstruction.DetectorGeometryCorrectionSkipMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_detector_geometry_correction_skip_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.DetectorGeometryCorrectionSkipModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_detector_geometry_correction_skip_mode (this.mNative, (global::brireto.project.reconstruction.DetectorGeometryCorrectionSkipMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Int passed through as given, with no check against the skip mode or the projection count
		/// on this side.
		/// </summary>
		public unsafe  int DetectorGeometryCorrectionSkip
		{
			get
			{
				int result;
				result = Api.brireto_reconstruction_descriptor_get_detector_geometry_correction_skip (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_detector_geometry_correction_skip (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  float HorizontalDetectorOffset
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_horizontal_detector_offset (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_horizontal_detector_offset (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  float RotationAxisTiltXZCorrection
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_rotation_axis_tilt_XZ_correction (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_rotation_axis_tilt_XZ_correction (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Unlike most setters here, this one calls a native setter that reports whether the value
		/// was accepted.
		/// </summary>
		public unsafe  float PlanarSkewAngle
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_planar_skew_angle (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				 bool succeeded;
				succeeded = Api.brireto_reconstruction_descriptor_setPlanarSkewAngle (this.mNative, value);
				GC.KeepAlive (this);
				// A false result is handed to Utils.emitException with INVALID_ARGUMENT. KeepAlive
				// runs first so the object stays alive for the native call whether it succeeds or
				// not.
				if (succeeded == false) {
					Utils.emitException (global::brireto.project.Error.ErrorCode.INVALID_ARGUMENT);
				}
			}
		}
		/// <summary>
		/// Cast pattern as above; no check ties the chosen mode to PlanarSkewAngle on this side.
		/// </summary>
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.PlanarModeEnum PlanarMode
		{
			get
			{
				 global::brireto.project.reconstruction.PlanarMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_planar_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.PlanarModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_planar_mode (this.mNative, (global::brireto.project.reconstruction.PlanarMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// The setter calls setHelixStart but inspects no result, so a value the native side
		/// rejects produces no error here, unlike HelixCorrectionAngle.
		/// </summary>
		public unsafe  float HelixStart
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_helix_start (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_setHelixStart (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Same as HelixStart: the native setter is called and nothing is checked afterwards.
		/// </summary>
		public unsafe  float HelixPitch
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_helix_pitch (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_setHelixPitch (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  float HelixCorrectionAngle
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_helix_correction_angle (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				 bool succeeded;
				// Like PlanarSkewAngle, a value the native side rejects surfaces as an
				// INVALID_ARGUMENT error rather than being ignored silently.
				succeeded = Api.brireto_reconstruction_descriptor_setHelixCorrectionAngle (this.mNative, value);
				GC.KeepAlive (this);
				if (succeeded == false) {
					Utils.emitException (global::brireto.project.Error.ErrorCode.INVALID_ARGUMENT);
				}
			}
		}
		public unsafe  float VerticalDetectorOffset
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_vertical_detector_offset (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_vertical_detector_offset (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Plain pass-through float; AngleOffset and AngleSection below are read and written
		/// independently.
		/// </summary>
		public unsafe  float AngleOffset
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_angle_offset (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_angle_offset (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  float AngleSection
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_angle_section (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_angle_section (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.ReconstructionModeEnum ReconstructionMode
		{
			get
			{
				 global::brireto.project.reconstruction.ReconstructionMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_reconstruction_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.ReconstructionModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_reconstruction_mode (this.mNative, (global::brireto.project.reconstruction.ReconstructionMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Cast pattern as above; the managed and native enums must keep the same numeric values
		/// for the cast to map members correctly.
		/// </summary>
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.AlgorithmicOptimizationModeEnum AlgorithmicOptimizationMode
		{
			get
			{
				 global::brireto.project.reconstruction.AlgorithmicOptimizationMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_algorithmic_optimization_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.AlgorithmicOptimizationModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_algorithmic_optimization_mode (this.mNative, (global::brireto.project.reconstruction.AlgorithmicOptimizationMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.InterpolationModeEnum InterpolationMode
		{
			get
			{
				 global::brireto.project.reconstruction.InterpolationMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_interpolation_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.InterpolationModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_interpolation_mode (this.mNative, (global::brireto.project.reconstruction.InterpolationMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.FilterModeEnum FilterMode
		{
			get
			{
				 global::brireto.project.reconstruction.FilterMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_filter_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.FilterModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_filter_mode (this.mNative, (global::brireto.project.reconstruction.FilterMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Bool pass-through with one-byte marshaling attributes, like the other mode flags.
		/// </summary>
		public unsafe  bool SpeckleRemovalMode
		{
			[return: MarshalAs (UnmanagedType.U1)]
			get
			{
				 bool result;
				result = Api.brireto_reconstruction_descriptor_get_speckle_removal_mode (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			[param: MarshalAs (UnmanagedType.U1)]
			set
			{
				Api.brireto_reconstruction_descriptor_set_speckle_removal_mode (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.CalculationModeEnum CalculationMode
		{
			get
			{
				 global::brireto.project.reconstruction.CalculationMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_calculation_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.CalculationModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_calculation_mode (this.mNative, (global::brireto.project.reconstruction.CalculationMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  bool IntensityVariationCompensationMode
		{
			[return: MarshalAs (UnmanagedType.U1)]
			get
			{
				 bool result;
				result = Api.brireto_reconstruction_descriptor_get_intensity_variation_compensation_mode (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			[param: MarshalAs (UnmanagedType.U1)]
			set
			{
				Api.brireto_reconstruction_descriptor_set_intensity_variation_compensation_mode (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.BeamHardeningCorrectionModeEnum BeamHardeningCorrectionMode
		{
			get
			{
				 global::brireto.project.reconstruction.BeamHardeningCorrectionMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_beam_hardening_correction_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.BeamHardeningCorrectionModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_beam_hardening_correction_mode (this.mNative, (global::brireto.project.reconstruction.BeamHardeningCorrectionMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.BeamHardeningCorrectionPresetModeEnum BeamHardeningCorrectionPresetMode
		{
			get
			{
				 global::brireto.project.reconstruction.BeamHardeningCorrectionPresetMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_beam_hardening_correction_preset_mode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.BeamHardeningCorrectionPresetModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_beam_hardening_correction_preset_mode (this.mNative, (global::brireto.project.reconstruction.BeamHardeningCorrectionPresetMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// ProjectionReadTimeout and ProjectionCompleteTimeout are separate native fields; neither
		/// is checked against the other or against zero on this side.
		/// </summary>
		public unsafe  float ProjectionReadTimeout
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_projection_read_timeout (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_read_timeout (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  float ProjectionCompleteTimeout
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_projection_complete_timeout (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_complete_timeout (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  bool AutoRegionOfInterestMode
		{
			[return: MarshalAs (UnmanagedType.U1)]
			get
			{
				 bool result;
				result = Api.brireto_reconstruction_descriptor_get_auto_region_of_interest_mode (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			[param: MarshalAs (UnmanagedType.U1)]
			set
			{
				Api.brireto_reconstruction_descriptor_set_auto_region_of_interest_mode (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Int pass-through; no relation to ProjectionSorting or the file name list is enforced
		/// here.
		/// </summary>
		public unsafe  int ProjectionSkipAngle
		{
			get
			{
				int result;
				result = Api.brireto_reconstruction_descriptor_get_projection_skip_angle (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_projection_skip_angle (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// A two-value view over the import mode, kept alongside ResultImportMode.
		/// </summary>
		[Obsolete ("This property has been deprecated. Use ResultImportMode instead.")]
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.DataReferenceTypeEnum DataReferenceType
		{
			get
			{
				Interop.Reconstruction.ImportModeEnum importMode;
				// Reads the same native field as ResultImportMode and casts it to the managed
				// import enum before comparing.
				importMode = (Interop.Reconstruction.ImportModeEnum)Api.brireto_reconstruction_descriptor_getResultImportMode (this.mNative);
				GC.KeepAlive (this);
				Interop.Reconstruction.DataReferenceTypeEnum referenceType;
				// Only DirectReference reads as ReferenceProjectionData. WriteToDiskAndImport and
				// every other import mode read as ReferenceVolumeData, so this obsolete view cannot
				// tell those other modes apart.
				if (Interop.Reconstruction.ImportModeEnum.DirectReference != importMode) {
					referenceType = Interop.Reconstruction.DataReferenceTypeEnum.ReferenceVolumeData;
				} else {
					referenceType = Interop.Reconstruction.DataReferenceTypeEnum.ReferenceProjectionData;
				}
				return referenceType;
			}
			set
			{
				// ReferenceProjectionData is written as DirectReference, and any other value is
				// written as WriteToDiskAndImport. A round trip through this property is therefore
				// lossy: a descriptor whose import mode is neither WriteToDiskAndImport nor
				// DirectReference reads as ReferenceVolumeData and, written back, becomes
				// WriteToDiskAndImport.
				if (Interop.Reconstruction.DataReferenceTypeEnum.ReferenceProjectionData == value) {
					Api.brireto_reconstruction_descriptor_setResultImportMode (this.mNative, (global::brireto.project.reconstruction.ImportMode.Enum)Interop.Reconstruction.ImportModeEnum.DirectReference);
				} else {
					Api.brireto_reconstruction_descriptor_setResultImportMode (this.mNative, (global::brireto.project.reconstruction.ImportMode.Enum)Interop.Reconstruction.ImportModeEnum.WriteToDiskAndImport);
				}
				// One KeepAlive after either branch covers whichever native call ran.
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Gives the full import mode without the two-value reduction that DataReferenceType
		/// applies.
		/// </summary>
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.ImportModeEnum ResultImportMode
		{
			get
			{
				 global::brireto.project.reconstruction.ImportMode.Enum result;
				result = Api.brireto_reconstruction_descriptor_getResultImportMode (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.ImportModeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_setResultImportMode (this.mNative, (global::brireto.project.reconstruction.ImportMode.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// ClampLowMode, ClampLowType and ClampLowValue are stored as separate native fields;
		/// writing one leaves the other two as they were.
		/// </summary>
		public unsafe  bool ClampLowMode
		{
			[return: MarshalAs (UnmanagedType.U1)]
			get
			{
				 bool result;
				result = Api.brireto_reconstruction_descriptor_get_clamp_low_mode (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			[param: MarshalAs (UnmanagedType.U1)]
			set
			{
				Api.brireto_reconstruction_descriptor_set_clamp_low_mode (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.ClampTypeEnum ClampLowType
		{
			get
			{
				 global::brireto.project.reconstruction.ClampType.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_clamp_low_type (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.ClampTypeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_clamp_low_type (this.mNative, (global::brireto.project.reconstruction.ClampType.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  float ClampLowValue
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_clamp_low_value (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_clamp_low_value (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// The high clamp has the same three independent fields as the low clamp; no ordering
		/// between ClampLowValue and ClampHighValue is checked here.
		/// </summary>
		public unsafe  bool ClampHighMode
		{
			[return: MarshalAs (UnmanagedType.U1)]
			get
			{
				 bool result;
				result = Api.brireto_reconstruction_descriptor_get_clamp_high_mode (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			[param: MarshalAs (UnmanagedType.U1)]
			set
			{
				Api.brireto_reconstruction_descriptor_set_clamp_high_mode (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.ClampTypeEnum ClampHighType
		{
			get
			{
				 global::brireto.project.reconstruction.ClampType.Enum result;
				result = Api.brireto_reconstruction_descriptor_get_clamp_high_type (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.ClampTypeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_clamp_high_type (this.mNative, (global::brireto.project.reconstruction.ClampType.Enum)value);
				GC.KeepAlive (this);
			}
		}
		public unsafe  float ClampHighValue
		{
			get
			{
				 float result;
				result = Api.brireto_reconstruction_descriptor_get_clamp_high_value (this.mNative);
				GC.KeepAlive (this);
				return result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_set_clamp_high_value (this.mNative, value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Cast pattern as the other enums, using the camel-case native accessors.
		/// </summary>
		public unsafe  global::BRIRETO.Project.Interop.Reconstruction.ResultDataTypeEnum ResultDataType
		{
			get
			{
				 global::brireto.project.reconstruction.ResultDataType.Enum result;
				result = Api.brireto_reconstruction_descriptor_getResultDataType (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Reconstruction.ResultDataTypeEnum)result;
			}
			set
			{
				Api.brireto_reconstruction_descriptor_setResultDataType (this.mNative, (global::brireto.project.reconstruction.ResultDataType.Enum)value);
				GC.KeepAlive (this);
			}
		}
		/// <summary>
		/// Both branches call ReleaseNative, so disposal with true and a call with false release
		/// native memory the same way, and only when this wrapper owns it. Managed references are
		/// not touched in either branch.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)]bool disposing)
		{
			if (disposing) {
				ReleaseNative ();
			} else {
				ReleaseNative ();
			}
		}
		/// <summary>
		/// SuppressFinalize comes after release, so finalization is not requested again for an
		/// object already cleaned up.
		/// </summary>
		public void Dispose ()
		{
			this.Dispose (true);
			GC.SuppressFinalize (this);
		}
	}
	public partial class Project : Object, IDisposable
	{
		/// <summary>
		/// Created by talnenex_create in the constructor; all other members read through it.
		/// </summary>
		private unsafe  global::brireto.project.Project* mNative;
		/// <summary>
		/// Null until setVolumeCount runs; each entry wraps a pointer returned by
		/// talnenex_getVolume for this project.
		/// </summary>
		private VolumeDescriptor[] mVolumeDescriptorList;
		/// <summary>
		/// Assigned only in the constructor, and only for reconstruction projects; volume projects
		/// leave it null.
		/// </summary>
		private ReconstructionDescriptor mReconstructionDescriptor;
		/// <summary>
		/// This and the next two fields are plain managed references, null until assigned; their
		/// setters make no Api call.
		/// </summary>
		private ManufacturerInfo mManufacturerInfo;
		private ScanInfo mScanInfo;
		private ComponentInfo mComponentInfo;
		/// <summary>
		/// Creates the native project by casting TypeEnum to the native type, so the two enums must
		/// share values. For Reconstruction the native descriptor is wrapped at once through the
		/// internal setter, whose type check passes because the type is not Volume. Other types
		/// start with no descriptor and no volume list until setVolumeCount is called.
		/// </summary>
		public unsafe Project (global::BRIRETO.Project.Interop.Project.TypeEnum type)
		{
			this.mNative = Api.talnenex_create ((global::brireto.project.Project.Type.Enum)type);
			GC.KeepAlive (this);
			if (type == Interop.Project.TypeEnum.Reconstruction) {
				this.ReconstructionDescriptor = new ReconstructionDescriptor (Api.talnenex_getReconstructionDescriptor (this.mNative));
				GC.KeepAlive (this);
			}
		}
		private void Destruct ()
		{
			ReleaseNative ();
		}
		/// <summary>
		/// Frees the native project only when the ownership flag is set. The wrappers held in
		/// mVolumeDescriptorList and mReconstructionDescriptor are not released here.
		/// </summary>
		private unsafe void ReleaseNative ()
		{
			if (this.mIamTheNativeOwner) {
				Utils.Free (ref this.mNative);
			}
		}
		/// <summary>
		/// Read from native on every access; this is the value both internal setters test.
		/// </summary>
		public unsafe  global::BRIRETO.Project.Interop.Project.TypeEnum Type
		{
			get
			{
				 global::brireto.project.Project.Type.Enum result;
				result = Api.talnenex_get_type (this.mNative);
				GC.KeepAlive (this);
				return (Interop.Project.TypeEnum)result;
			}
		}
		[Obsolete ("This property has been deprecated. Use VolumeDescriptorList instead.")]
		public VolumeDescriptor VolumeDescriptor
		{
			get
			{
				// Returns the first list entry. Before any setVolumeCount the list is null and
				// this throws NullReferenceException; after setVolumeCount(0) the array is empty
				// and it throws IndexOutOfRangeException.
				return this.mVolumeDescriptorList[0];
			}
		}
		public unsafe  VolumeDescriptor[] VolumeDescriptorList
		{
			get
			{
				return this.mVolumeDescriptorList;
			}
			// Refuses any assignment, null included, on a reconstruction project by throwing
			// ArgumentException; other types store the array as given.
			internal set
			{
				 global::brireto.project.Project.Type.Enum projectType;
				projectType = Api.talnenex_get_type (this.mNative);
				GC.KeepAlive (this);
				if (projectType == global::brireto.project.Project.Type.Enum.Reconstruction) {
					throw new ArgumentException ("It's a reconstruction project, you can't set the VolumeDescriptor property.");
				}
				this.mVolumeDescriptorList = value;
			}
		}
		/// <summary>
		/// Resizes the native volume list first, then rebuilds the managed array from scratch, so
		/// wrappers from an earlier call are dropped rather than reused. For example, count 3
		/// yields a new three-slot array holding wrappers for native volumes 0, 1 and 2.
		/// </summary>
		public unsafe  void setVolumeCount (uint count)
		{
			Api.talnenex_setVolumeCount (this.mNative, count);
			// Goes through the internal setter, so on a reconstruction project it throws
			// ArgumentException here, after the native count has already been set above.
			this.VolumeDescriptorList = null;
			this.VolumeDescriptorList = new VolumeDescriptor[(int)count];
			uint index;
			index = 0U;
			// Needed because the do-while body would otherwise run once for count 0 and request
			// volume 0; with the guard, count 0 leaves an empty array and makes no getVolume call.
			if (0U < count) {
				do {
					// Writes the field directly; the type check already ran when the array itself
					// was assigned.
					this.mVolumeDescriptorList[(int)index] = new VolumeDescriptor (Api.talnenex_getVolume (this.mNative, index));
					index = index + 1U;
				} while (index < count);
			}
			// One KeepAlive after the loop keeps the object reachable through every native call
			// made above.
			GC.KeepAlive (this);
		}
		/// <summary>
		/// Reads the count from native rather than from the managed array length.
		/// </summary>
		public unsafe  uint getVolumeCount ()
		{
			 uint result;
			result = Api.talnenex_getVolumeCount (this.mNative);
			GC.KeepAlive (this);
			return result;
		}
		public unsafe  ReconstructionDescriptor ReconstructionDescriptor
		{
			get
			{
				return this.mReconstructionDescriptor;
			}
			// Mirrors the VolumeDescriptorList setter: only Volume projects are refused, so
			// Reconstruction and any other type accept the value, including null.
			internal set
			{
				 global::brireto.project.Project.Type.Enum projectType;
				projectType = Api.talnenex_get_type (this.mNative);
				GC.KeepAlive (this);
				if (projectType == global::brireto.project.Project.Type.Enum.Volume) {
					throw new ArgumentException ("It's a volume project, you can't set the ReconstructionDescriptor property.");
				}
				this.mReconstructionDescriptor = value;
			}
		}
		public ManufacturerInfo ManufacturerInfo
		{
			get
			{
				return this.mManufacturerInfo;
			}
			set
			{
				this.mManufacturerInfo = value;
			}
		}
		public ScanInfo ScanInfo
		{
			get
			{
				return this.mScanInfo;
			}
			set
			{
				this.mScanInfo = value;
			}
		}
		public ComponentInfo ComponentInfo
		{
			get
			{
				return this.mComponentInfo;
			}
			set
			{
				this.mComponentInfo = value;
			}
		}
		/// <summary>
		/// As in ReconstructionDescriptor, both branches take the same ReleaseNative path, guarded
		/// by the ownership flag.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)]bool disposing)
		{
			if (disposing) {
				ReleaseNative ();
			} else {
				ReleaseNative ();
			}
		}
		public void Dispose ()
		{
			this.Dispose (true);
			GC.SuppressFinalize (this);
		}
		/// <summary>
		/// Values are cast directly to the native project type, so they must stay numerically equal
		/// to it. Reconstruction has no initializer and therefore takes the value one above Volume.
		/// </summary>
		public enum TypeEnum
		{
			Volume = 1448153088,
			Reconstruction,
		}
	}
}

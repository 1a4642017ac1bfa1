/*
 * Exercises the reconstruction descriptor of a reconstruction project: every setting written and
 * read back, the range check on two angle settings, DataReferenceType as a derived view of
 * ResultImportMode, and the list of projection file names. Each test takes the descriptor from the
 * project once and works through that one object.
 */
using System;
using BRIRETO.Project.Interop;
using BRIRETO.Project.Interop.Reconstruction;
using Xunit;

public class ReconstructionTests
{
    [Fact]
    public void EverySettingIsStoredAndReadBack()
    {
        using var project = new Project(Project.TypeEnum.Reconstruction);
        var d = project.ReconstructionDescriptor;
        // Each setting gets its own value, ints 1 to 4 and floats 3.5 to 18.5 in steps of one, so
        // a getter or setter wired to a neighbouring field returns a value that fails its check.
        d.PreprocessingMode = PreprocessingModeEnum.Filter;
        d.ProjectionSorting = SortingEnum.CanonicUp;
        d.RotationDirection = RotationDirectionEnum.Clockwise;
        d.ProjectionDataType = ProjectionDataTypeEnum.Float16;
        d.ProjectionOrientation = OrientationEnum.ZY;
        d.ProjectionFileFormat = FileFormatEnum.Tiff;
        d.ProjectionEndian = EndianEnum.Big;
        d.ProjectionHeaderSkip = 1;
        d.ProjectionMirrorAxisY = true;
        d.ProjectionMirrorAxisZ = true;
        d.IgnoreBorderPixels = 2;
        d.ProjectionSmoothing = SmoothingEnum.Medium;
        d.CalibrationMode = CalibrationModeEnum.OnlyBright;
        d.DistanceSourceObject = 3.5f;
        d.DistanceObjectDetector = 4.5f;
        d.ManualResultVolumeSpecificationMode = true;
        d.HorizontalDetectorOffsetPosition = 5.5f;
        d.DetectorGeometryCorrectionMode = DetectorGeometryCorrectionModeEnum.All;
        d.DetectorGeometryCorrectionSkipMode = DetectorGeometryCorrectionSkipModeEnum.Off;
        d.DetectorGeometryCorrectionSkip = 3;
        d.HorizontalDetectorOffset = 6.5f;
        d.RotationAxisTiltXZCorrection = 7.5f;
        d.PlanarSkewAngle = 8.5f;
        d.PlanarMode = PlanarModeEnum.PerspectiveWarp;
        d.HelixStart = 9.5f;
        d.HelixPitch = 10.5f;
        d.HelixCorrectionAngle = 11.5f;
        d.VerticalDetectorOffset = 12.5f;
        d.AngleOffset = 13.5f;
        d.AngleSection = 14.5f;
        d.ReconstructionMode = ReconstructionModeEnum.SpiralFDK;
        d.AlgorithmicOptimizationMode = AlgorithmicOptimizationModeEnum.Performance;
        d.InterpolationMode = InterpolationModeEnum.Nearest;
        d.FilterMode = FilterModeEnum.Ramp;
        d.SpeckleRemovalMode = true;
        d.CalculationMode = CalculationModeEnum.GPU;
        d.IntensityVariationCompensationMode = true;
        d.BeamHardeningCorrectionMode = BeamHardeningCorrectionModeEnum.Preset;
        d.BeamHardeningCorrectionPresetMode = BeamHardeningCorrectionPresetModeEnum.Explicit;
        d.ProjectionReadTimeout = 15.5f;
        d.ProjectionCompleteTimeout = 16.5f;
        d.AutoRegionOfInterestMode = true;
        d.ProjectionSkipAngle = 4;
        d.ResultImportMode = ImportModeEnum.WriteToDiskOnly;
        d.ClampLowMode = true;
        d.ClampLowType = ClampTypeEnum.PercentalClamping;
        d.ClampLowValue = 17.5f;
        d.ClampHighMode = true;
        d.ClampHighType = ClampTypeEnum.AbsoluteClamping;
        d.ClampHighValue = 18.5f;
        d.ResultDataType = ResultDataTypeEnum.UInt12;

        // Values are read back only after all writes, so a setter that overwrote another field is
        // caught here rather than hidden by an immediate read.
        Assert.Equal(PreprocessingModeEnum.Filter, d.PreprocessingMode);
        Assert.Equal(SortingEnum.CanonicUp, d.ProjectionSorting);
        Assert.Equal(RotationDirectionEnum.Clockwise, d.RotationDirection);
        Assert.Equal(ProjectionDataTypeEnum.Float16, d.ProjectionDataType);
        Assert.Equal(OrientationEnum.ZY, d.ProjectionOrientation);
        Assert.Equal(FileFormatEnum.Tiff, d.ProjectionFileFormat);
        Assert.Equal(EndianEnum.Big, d.ProjectionEndian);
        Assert.Equal(1, d.ProjectionHeaderSkip);
        Assert.True(d.ProjectionMirrorAxisY);
        Assert.True(d.ProjectionMirrorAxisZ);
        Assert.Equal(2, d.IgnoreBorderPixels);
        Assert.Equal(SmoothingEnum.Medium, d.ProjectionSmoothing);
        Assert.Equal(CalibrationModeEnum.OnlyBright, d.CalibrationMode);
        Assert.Equal(3.5f, d.DistanceSourceObject);
        Assert.Equal(4.5f, d.DistanceObjectDetector);
        Assert.True(d.ManualResultVolumeSpecificationMode);
        Assert.Equal(5.5f, d.HorizontalDetectorOffsetPosition);
        Assert.Equal(DetectorGeometryCorrectionModeEnum.All, d.DetectorGeometryCorrectionMode);
        Assert.Equal(DetectorGeometryCorrectionSkipModeEnum.Off, d.DetectorGeometryCorrectionSkipMode);
        Assert.Equal(3, d.DetectorGeometryCorrectionSkip);
        Assert.Equal(6.5f, d.HorizontalDetectorOffset);
        Assert.Equal(7.5f, d.RotationAxisTiltXZCorrection);
        Assert.Equal(8.5f, d.PlanarSkewAngle);
        Assert.Equal(PlanarModeEnum.PerspectiveWarp, d.PlanarMode);
        Assert.Equal(9.5f, d.HelixStart);
        Assert.Equal(10.5f, d.HelixPitch);
        Assert.Equal(11.5f, d.HelixCorrectionAngle);
        Assert.Equal(12.5f, d.VerticalDetectorOffset);
        Assert.Equal(13.5f, d.AngleOffset);
        Assert.Equal(14.5f, d.AngleSection);
        Assert.Equal(ReconstructionModeEnum.SpiralFDK, d.ReconstructionMode);
        Assert.Equal(AlgorithmicOptimizationModeEnum.Performance, d.AlgorithmicOptimizationMode);
        Assert.Equal(InterpolationModeEnum.Nearest, d.InterpolationMode);
        Assert.Equal(FilterModeEnum.Ramp, d.FilterMode);
        Assert.True(d.SpeckleRemovalMode);
        Assert.Equal(CalculationModeEnum.GPU, d.CalculationMode);
        Assert.True(d.IntensityVariationCompensationMode);
        Assert.Equal(BeamHardeningCorrectionModeEnum.Preset, d.BeamHardeningCorrectionMode);
        Assert.Equal(BeamHardeningCorrectionPresetModeEnum.Explicit, d.BeamHardeningCorrectionPresetMode);
        Assert.Equal(15.5f, d.ProjectionReadTimeout);
        Assert.Equal(16.5f, d.ProjectionCompleteTimeout);
        Assert.True(d.AutoRegionOfInterestMode);
        Assert.Equal(4, d.ProjectionSkipAngle);
        Assert.Equal(ImportModeEnum.WriteToDiskOnly, d.ResultImportMode);
        Assert.True(d.ClampLowMode);
        Assert.Equal(ClampTypeEnum.PercentalClamping, d.ClampLowType);
        Assert.Equal(17.5f, d.ClampLowValue);
        Assert.True(d.ClampHighMode);
        Assert.Equal(ClampTypeEnum.AbsoluteClamping, d.ClampHighType);
        Assert.Equal(18.5f, d.ClampHighValue);
        Assert.Equal(ResultDataTypeEnum.UInt12, d.ResultDataType);
    }

    [Fact]
    public void BadAnglesAreRefusedAndTheOldValueKept()
    {
        using var project = new Project(Project.TypeEnum.Reconstruction);
        var d = project.ReconstructionDescriptor;
        // The two valid starting values have opposite signs, so the checks at the end can tell
        // that refused writes left each field unchanged and that the two fields were not swapped.
        d.PlanarSkewAngle = 30f;
        d.HelixCorrectionAngle = -30f;
        // NaN and positive infinity are not finite, and 181 and -181 lie outside the accepted
        // values on both sides; each must throw ArgumentException for both properties.
        foreach (float bad in new[] { float.NaN, float.PositiveInfinity, 181f, -181f })
        {
            Assert.Throws<ArgumentException>(() => d.PlanarSkewAngle = bad);
            Assert.Throws<ArgumentException>(() => d.HelixCorrectionAngle = bad);
        }
        // After eight refused writes the values are still 30 and -30, so each setter must reject a
        // value before storing it.
        Assert.Equal(30f, d.PlanarSkewAngle);
        Assert.Equal(-30f, d.HelixCorrectionAngle);
    }

    [Fact]
    public void DataReferenceTypeIsAViewOverResultImportMode()
    {
        using var project = new Project(Project.TypeEnum.Reconstruction);
        var d = project.ReconstructionDescriptor;
        // DirectReference reads as ReferenceProjectionData and WriteToDiskOnly reads as
        // ReferenceVolumeData.
        d.ResultImportMode = ImportModeEnum.DirectReference;
        Assert.Equal(DataReferenceTypeEnum.ReferenceProjectionData, d.DataReferenceType);
        d.ResultImportMode = ImportModeEnum.WriteToDiskOnly;
        Assert.Equal(DataReferenceTypeEnum.ReferenceVolumeData, d.DataReferenceType);

        // Writes map back differently: ReferenceProjectionData gives DirectReference, but
        // ReferenceVolumeData gives WriteToDiskAndImport, not WriteToDiskOnly, so reading
        // DataReferenceType and writing it back can change ResultImportMode.
        d.DataReferenceType = DataReferenceTypeEnum.ReferenceProjectionData;
        Assert.Equal(ImportModeEnum.DirectReference, d.ResultImportMode);
        d.DataReferenceType = DataReferenceTypeEnum.ReferenceVolumeData;
        Assert.Equal(ImportModeEnum.WriteToDiskAndImport, d.ResultImportMode);
    }

    [Fact]
    public void ProjectionFileNamesAreAddedRemovedAndCleared()
    {
        using var project = new Project(Project.TypeEnum.Reconstruction);
        var d = project.ReconstructionDescriptor;
        // Non-empty names are accepted and counted.
        Assert.True(d.addProjectionFileName("p0001.tif"));
        Assert.True(d.addProjectionFileName("p0002.tif"));
        // An empty name is refused with false and not stored, so the size stays 2.
        Assert.False(d.addProjectionFileName(""));
        Assert.Equal(2, d.projectionFileNameListSize());

        // With two names the valid indices are 0 and 1; index 2, equal to the size, and -1 both
        // return false and remove nothing.
        Assert.False(d.removeProjectionFileName(2));
        Assert.False(d.removeProjectionFileName(-1));
        // Removing index 0 leaves one name.
        Assert.True(d.removeProjectionFileName(0));
        Assert.Equal(1, d.projectionFileNameListSize());

        // Clearing leaves an empty list.
        d.clearProjectionFileNameList();
        Assert.Equal(0, d.projectionFileNameListSize());
    }
}

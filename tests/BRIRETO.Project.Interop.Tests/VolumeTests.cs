/*
 * Checks three things about a Project: volume settings set through VolumeDescriptorList are kept
 * per volume index, a volume's file entries keep their order through add and remove, and a file
 * accepts only finite positions. Each test creates its own Project and sets its volume count
 * before it touches any descriptor.
 */
using BRIRETO.Project.Interop;
using BRIRETO.Project.Interop.Volume;
using Xunit;

public class VolumeTests
{
    [Fact]
    public void EveryVolumeSettingIsStoredPerVolume()
    {
        using var project = new Project(Project.TypeEnum.Volume);
        project.setVolumeCount(2);
        // Index 1 is the second of the two volumes, so index 0 can later show that no setting
        // leaked across volumes.
        var v = project.VolumeDescriptorList[1];
        v.AutomaticSourceRangeDetectionMode = true;
        v.DestinationDataType = DataTypeEnum.Rgb8;
        v.DataMappingMode = DataMappingModeEnum.Sawtooth;
        v.SliceInterpolationMode = SliceInterpolationModeEnum.Threshold;
        v.SliceInterpolationThreshold = 0.25f;
        v.ResamplingMode = true;
        v.AutoRegionOfInterestMode = true;
        v.MirrorAxisX = true;
        v.MirrorAxisY = true;
        v.MirrorAxisZ = true;
        v.AxesSwapMode = AxesSwapModeEnum.ZYX;

        // Fetching index 1 again and reading back every value shows that the settings persist
        // between lookups.
        var same = project.VolumeDescriptorList[1];
        Assert.True(same.AutomaticSourceRangeDetectionMode);
        Assert.Equal(DataTypeEnum.Rgb8, same.DestinationDataType);
        Assert.Equal(DataMappingModeEnum.Sawtooth, same.DataMappingMode);
        Assert.Equal(SliceInterpolationModeEnum.Threshold, same.SliceInterpolationMode);
        Assert.Equal(0.25f, same.SliceInterpolationThreshold);
        Assert.True(same.ResamplingMode);
        Assert.True(same.AutoRegionOfInterestMode);
        Assert.True(same.MirrorAxisX);
        Assert.True(same.MirrorAxisY);
        Assert.True(same.MirrorAxisZ);
        Assert.Equal(AxesSwapModeEnum.ZYX, same.AxesSwapMode);

        var other = project.VolumeDescriptorList[0];
        Assert.False(other.MirrorAxisX);
        Assert.NotEqual(AxesSwapModeEnum.ZYX, other.AxesSwapMode);
    }

    [Fact]
    public void FilesAreAddedReadAndRemovedInOrder()
    {
        using var project = new Project(Project.TypeEnum.Volume);
        project.setVolumeCount(1);
        var volume = project.VolumeDescriptor;
        var first = volume.addFile();
        first.FileFormat = FileFormatEnum.Dicom;
        first.DataType = DataTypeEnum.UInt16;
        first.Endian = EndianEnum.Big;
        first.HeaderSkip = 512;
        // Entries 1 and 2 get HeaderSkip values 1 and 2, so their order can be checked after a
        // removal.
        volume.addFile().HeaderSkip = 1;
        volume.addFile().HeaderSkip = 2;
        Assert.Equal(3, volume.getFileCount());

        var read = volume.getFile(0);
        Assert.Equal(FileFormatEnum.Dicom, read.FileFormat);
        Assert.Equal(DataTypeEnum.UInt16, read.DataType);
        Assert.Equal(EndianEnum.Big, read.Endian);
        Assert.Equal(512, read.HeaderSkip);

        // Removing entry 0 shifts the rest down, so the former entries 1 and 2 become 0 and 1 with
        // HeaderSkip 1 and 2.
        volume.removeFile(0);
        Assert.Equal(2, volume.getFileCount());
        Assert.Equal(1, volume.getFile(0).HeaderSkip);
        Assert.Equal(2, volume.getFile(1).HeaderSkip);
        // Index 5 is past the two remaining entries, yet the call throws nothing and the count
        // stays 2.
        volume.removeFile(5);
        Assert.Equal(2, volume.getFileCount());
    }

    [Fact]
    public void OnlyAFinitePositionIsStored()
    {
        using var project = new Project(Project.TypeEnum.Volume);
        project.setVolumeCount(1);
        var file = project.VolumeDescriptor.addFile();
        Assert.True(file.setPosition(1.5f));
        Assert.Equal(1, file.getPositionCount());
        // NaN and negative infinity are refused with false and leave the one position stored from
        // 1.5 in place.
        Assert.False(file.setPosition(float.NaN));
        Assert.False(file.setPosition(float.NegativeInfinity));
        Assert.Equal(1, file.getPositionCount());
    }
}

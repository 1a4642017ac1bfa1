/*
 * Checks how a project owns its volume descriptors. A volume project grows its list with
 * setVolumeCount, keeps the settings of existing descriptors, exposes the first one as
 * VolumeDescriptor and survives a second Dispose. A reconstruction project has a reconstruction
 * descriptor and rejects any volume count with ArgumentException.
 */
using System;
using BRIRETO.Project.Interop;
using BRIRETO.Project.Interop.Volume;
using Xunit;

public class ProjectTests
{
    [Fact]
    public void VolumeProjectHoldsItsOwnVolumes()
    {
        var project = new Project(Project.TypeEnum.Volume);
        Assert.Equal(Project.TypeEnum.Volume, project.Type);
        project.setVolumeCount(3);
        Assert.Equal(3u, project.getVolumeCount());
        Assert.Equal(3, project.VolumeDescriptorList.Length);
        Assert.Same(project.VolumeDescriptorList[0], project.VolumeDescriptor);

        // Setting different types at index 0 and 1 shows that growing from 3 to 4 keeps each
        // descriptor in its slot rather than resetting or reordering them.
        project.VolumeDescriptorList[1].DestinationDataType = DataTypeEnum.Float;
        project.VolumeDescriptorList[0].DestinationDataType = DataTypeEnum.Int8;
        project.setVolumeCount(4);
        Assert.Equal(DataTypeEnum.Int8, project.VolumeDescriptorList[0].DestinationDataType);
        Assert.Equal(DataTypeEnum.Float, project.VolumeDescriptorList[1].DestinationDataType);
        Assert.Equal(4, project.VolumeDescriptorList.Length);

        project.Dispose();
        project.Dispose();
    }

    [Fact]
    public void ReconstructionProjectHasADescriptorAndRefusesVolumes()
    {
        using var project = new Project(Project.TypeEnum.Reconstruction);
        Assert.Equal(Project.TypeEnum.Reconstruction, project.Type);
        Assert.NotNull(project.ReconstructionDescriptor);
        Assert.Throws<ArgumentException>(() => project.setVolumeCount(1));
    }
}

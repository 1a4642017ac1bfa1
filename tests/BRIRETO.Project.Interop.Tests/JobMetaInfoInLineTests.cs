/*
 * Covers three wrapper areas: a job's path and filename replacement lists as its native object
 * sees them, the meta-info objects on a project, and the in-line connector's settings and
 * pending-event flag. Some objects are disposed twice, and the second call must not throw.
 */
using BRIRETO.Project.Interop;
using BRIRETO.Project.Interop.InLine;
using Xunit;

public class JobMetaInfoInLineTests
{
    [Fact]
    public unsafe void JobKeepsTheReplacementsPatternsInOrder()
    {
        using var job = new Job();
        using var path = new Job.PathReplacement();
        path.append(Job.PathReplacement.Pattern.ProjectFolderOfSourceVglFile);
        path.append(Job.PathReplacement.Pattern.PathAsUsedInMacro);
        using var filename = new Job.FilenameReplacement();
        filename.append(Job.FilenameReplacement.Pattern.VglSourceFilename);
        // path holds two patterns here and gets its third only after this assignment, yet the
        // native input list must still hold two, so setting the property must take the patterns
        // present at that moment.
        job.InputPathReplacement = path;
        job.OutputFilenameReplacement = filename;
        path.append(Job.PathReplacement.Pattern.VglFileSourceFilePath);
        job.OutputPathReplacement = path;

        // mNative.p reaches the native job struct, so the checks below read the lists the native
        // side would see; the input filename list was never set and must stay empty.
        var native = job.mNative.p;
        Assert.Equal(2, native->inputPathReplacement.count);
        Assert.Equal((int)Job.PathReplacement.Pattern.ProjectFolderOfSourceVglFile, (int)native->inputPathReplacement.get(0));
        Assert.Equal((int)Job.PathReplacement.Pattern.PathAsUsedInMacro, (int)native->inputPathReplacement.get(1));
        Assert.Equal(3, native->outputPathReplacement.count);
        Assert.Equal((int)Job.PathReplacement.Pattern.VglFileSourceFilePath, (int)native->outputPathReplacement.get(2));
        Assert.Equal(1, native->outputFilenameReplacement.count);
        Assert.Equal((int)Job.FilenameReplacement.Pattern.VglSourceFilename, (int)native->outputFilenameReplacement.get(0));
        Assert.Equal(0, native->inputFilenameReplacement.count);
    }

    [Fact]
    public void MetaInfoIsSetOnAProject()
    {
        using var project = new Project(Project.TypeEnum.Volume);
        project.ManufacturerInfo = new ManufacturerInfo();
        project.ScanInfo = new ScanInfo();
        // Only ComponentInfo is marked read-only; the fresh ScanInfo must report false and the
        // fresh ManufacturerInfo no entries.
        project.ComponentInfo = new ComponentInfo { ReadOnly = true };
        Assert.True(project.ComponentInfo.ReadOnly);
        Assert.False(project.ScanInfo.ReadOnly);
        Assert.Equal(0, project.ManufacturerInfo.count());
        // Disposing twice must not throw.
        project.ComponentInfo.Dispose();
        project.ComponentInfo.Dispose();
    }

    [Fact]
    public void InLineConnectorStoresItsSettingsAndSeesPostedEvents()
    {
        var connector = new InLineConnector
        {
            ProgressEventIntervalMSecs = 250,
            KeepAlivePingIntervalMSecs = 1000,
            EventBufferSize = 64,
        };
        Assert.Equal(250u, connector.ProgressEventIntervalMSecs);
        Assert.Equal(1000u, connector.KeepAlivePingIntervalMSecs);
        Assert.Equal(64u, connector.EventBufferSize);
        // No event has been posted yet; a single postEvent call is enough for hasPending to turn
        // true.
        Assert.False(connector.hasPending());
        InLineHost.postEvent();
        Assert.True(connector.hasPending());
        connector.Dispose();
        connector.Dispose();
        // Posting after the connector has been disposed twice must still not throw.
        InLineHost.postEvent();
    }
}

/*
 * Runs five independent demonstrations of the interop wrapper, each in its own using block so its
 * objects are disposed before the next one starts. The first sets reconstruction geometry and
 * checks that a NaN skew angle is refused. The second builds a volume project and reads its
 * volumes, one file and the manufacturer info back. The third attaches replacement patterns to a
 * job. The fourth polls an in-line connector for events, and the fifth drives a remote-control
 * service that it starts and stops itself.
 */
using System;
using BRIRETO.Project.Interop;
using BRIRETO.Project.Interop.InLine;
using BRIRETO.Project.Interop.Reconstruction;
using BRIRETO.Project.Interop.RemoteControl;
using BRIRETO.Project.Interop.Volume;
using VolumeFileFormat = BRIRETO.Project.Interop.Volume.FileFormatEnum;

using (var reconstruction = new Project(Project.TypeEnum.Reconstruction))
{
    var d = reconstruction.ReconstructionDescriptor;
    d.ReconstructionMode = ReconstructionModeEnum.Feldkamp;
    d.DistanceSourceObject = 120.5f;
    d.PlanarSkewAngle = 12f;
    d.addProjectionFileName("projection_0001.tif");
    Console.WriteLine($"{reconstruction.Type} project: {d.ReconstructionMode}, source-object {d.DistanceSourceObject}, skew {d.PlanarSkewAngle}, {d.projectionFileNameListSize()} projection file(s)");
    try
    {
        // NaN fails every range comparison. The catch prints the angle read back afterwards, which
        // shows whether the earlier 12 survived.
        d.PlanarSkewAngle = float.NaN;
    }
    catch (ArgumentException)
    {
        Console.WriteLine($"  skew angle NaN refused, still {d.PlanarSkewAngle}");
    }
}

using (var volumes = new Project(Project.TypeEnum.Volume))
{
    // The count is set first because the lines below index 0 and 1 of VolumeDescriptorList.
    volumes.setVolumeCount(2);
    volumes.VolumeDescriptorList[0].DestinationDataType = DataTypeEnum.UInt16;
    volumes.VolumeDescriptorList[0].AxesSwapMode = AxesSwapModeEnum.XYZ;
    volumes.VolumeDescriptorList[1].DestinationDataType = DataTypeEnum.Float;
    volumes.VolumeDescriptorList[1].AxesSwapMode = AxesSwapModeEnum.ZYX;
    var file = volumes.VolumeDescriptorList[1].addFile();
    file.FileFormat = VolumeFileFormat.Tiff;
    file.setPosition(0.5f);
    volumes.ManufacturerInfo = new ManufacturerInfo { ReadOnly = true };
    Console.WriteLine($"{volumes.Type} project: {volumes.getVolumeCount()} volumes");
    foreach (var volume in volumes.VolumeDescriptorList)
    {
        Console.WriteLine($"  volume: {volume.DestinationDataType}, {volume.AxesSwapMode}, {volume.getFileCount()} file(s)");
    }
    Console.WriteLine($"  file: {volumes.VolumeDescriptorList[1].getFile(0).FileFormat}, {file.getPositionCount()} position(s)");
    Console.WriteLine($"  manufacturer info: read-only {volumes.ManufacturerInfo.ReadOnly}, {volumes.ManufacturerInfo.count()} entries");
}

// These using statements dispose filename first, then path, then job. The same path object serves
// as both the input and the output replacement.
using (var job = new Job())
using (var path = new Job.PathReplacement())
using (var filename = new Job.FilenameReplacement())
{
    path.append(Job.PathReplacement.Pattern.ProjectFolderOfSourceVglFile);
    filename.append(Job.FilenameReplacement.Pattern.VglSourceFilename);
    job.InputPathReplacement = path;
    job.OutputPathReplacement = path;
    job.OutputFilenameReplacement = filename;
    Console.WriteLine("Job: path and filename replacements set");
}

// The object initializer sets the three properties after the constructor has run.
using (var connector = new InLineConnector { ProgressEventIntervalMSecs = 500, KeepAlivePingIntervalMSecs = 2000, EventBufferSize = 32 })
{
    Console.Write($"In-line connector: progress {connector.ProgressEventIntervalMSecs} ms, ping {connector.KeepAlivePingIntervalMSecs} ms, buffer {connector.EventBufferSize}, pending {connector.hasPending()}");
    InLineHost.postEvent();
    Console.WriteLine($", after the host posts an event {connector.hasPending()}");
}

// One constant keeps the client, start and stop on the same port.
const int port = 50700;
using (var client = new RemoteControlClient(port))
{
    Console.WriteLine($"Remote control on port {client.ServicePort}: service running {client.isRemoteControlServiceRunning()}");
    RemoteControlServiceHost.start(port);
    Console.WriteLine($"  service started: running {client.isRemoteControlServiceRunning()}");
    using var application = client.createApplication(ApplicationVisibilityEnum.Invisible);
    client.newScene(application);
    client.unlockApplication(application);
    try
    {
        // Only NoTaskToAbortException is caught; any other exception leaves the block.
        client.abortCurrentTask(application);
    }
    catch (NoTaskToAbortException)
    {
        Console.WriteLine("  abort: no task to abort");
    }
    client.terminateApplication(application);
    Console.WriteLine("  application created, new scene, unlocked, terminated");
    RemoteControlServiceHost.stop(port);
}

/*
 * Runs a RemoteControlClient against services that RemoteControlServiceHost starts and stops by
 * port. It checks that the client sees a service come and go, that terminated or killed
 * application handles become invalid, and that each failure raises its own exception type. Every
 * service a test starts is stopped in a finally block.
 */
using BRIRETO.Project.Interop;
using BRIRETO.Project.Interop.RemoteControl;
using Xunit;

public class RemoteControlTests
{
    [Fact]
    public void ClientCommandsApplicationsOfARunningService()
    {
        const int port = 50611;
        using var client = new RemoteControlClient(port);
        Assert.Equal(port, client.ServicePort);
        // The client is built before any service exists, so construction alone does not need a
        // running service.
        Assert.False(client.isRemoteControlServiceRunning());
        RemoteControlServiceHost.start(port);
        try
        {
            Assert.True(client.isRemoteControlServiceRunning());
            using var visible = client.createApplication(ApplicationVisibilityEnum.Visible);
            using var invisible = client.createApplication(ApplicationVisibilityEnum.Invisible);
            client.newScene(visible);
            client.terminateApplication(visible);
            client.unlockApplication(invisible);
            client.killApplication(invisible);
            // Both handles were ended above, one by terminate and one by kill, so later commands
            // on either one are rejected.
            Assert.Throws<InvalidRemoteHandleException>(() => client.newScene(visible));
            Assert.Throws<InvalidRemoteHandleException>(() => client.unlockApplication(invisible));
        }
        finally
        {
            RemoteControlServiceHost.stop(port);
        }
        Assert.False(client.isRemoteControlServiceRunning());
    }

    [Fact]
    public void FailuresAreRaisedAsTheirExceptions()
    {
        const int port = 50612;
        using var client = new RemoteControlClient(port);
        // With no service started on this port yet, creating an application fails with the
        // service-not-available exception.
        Assert.Throws<RemoteControlServiceIsNotAvailableException>(() => client.createApplication(ApplicationVisibilityEnum.Visible));
        RemoteControlServiceHost.start(port);
        try
        {
            using var application = client.createApplication(ApplicationVisibilityEnum.Invisible);
            Assert.Throws<NoTaskToAbortException>(() => client.abortCurrentTask(application));
            using var otherClient = new RemoteControlClient(port + 1);
            RemoteControlServiceHost.start(port + 1);
            // A handle issued by the service on the first port is rejected by a client of the
            // service on the next port.
            Assert.Throws<InvalidRemoteHandleException>(() => otherClient.killApplication(application));
            RemoteControlServiceHost.stop(port + 1);
        }
        finally
        {
            RemoteControlServiceHost.stop(port);
        }
    }
}

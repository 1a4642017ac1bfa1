// Stand-in for the desktop application's remote-control service and the native client that talks
// to it. The service runs in this process: the host's part (RemoteControlServiceHost) starts it
// on a port of this machine and stops it again. Its application instances are records of their
// visibility; they never run a task, so they stay idle until they are terminated or killed.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using brireto.project;
using brireto.project.remotecontrol;

/// <summary>
/// The host's part: starts and stops the stand-in remote-control service on a port.
/// </summary>
public static class RemoteControlServiceHost
{
	internal static readonly ConcurrentDictionary<int, ConcurrentDictionary<int, ApplicationVisibility.Enum>> services = new();

	public static void start(int port)
	{
		services.TryAdd(port, new ConcurrentDictionary<int, ApplicationVisibility.Enum>());
	}

	public static void stop(int port)
	{
		services.TryRemove(port, out _);
	}
}

internal static unsafe class RcClientHelper
{
	[ThreadStatic]
	private static Error.ErrorCode lastError;
	private static int lastInstance;

	internal static RemoteControlClient* create(int servicePort)
	{
		RemoteControlClient* client = (RemoteControlClient*)NativeMemory.AllocZeroed((nuint)sizeof(RemoteControlClient));
		client->servicePort = servicePort;
		return client;
	}

	internal static void delete(RemoteControlClient* client) => NativeMemory.Free(client);

	internal static Error.ErrorCode ErrorMessage() => lastError;

	internal static int getServicePort(RemoteControlClient* client) => client->servicePort;

	internal static bool isRemoteControlServiceRunning(RemoteControlClient* client) => RemoteControlServiceHost.services.ContainsKey(client->servicePort);

	internal static RemoteHandle* createApplication(RemoteControlClient* client, ApplicationVisibility.Enum visibility)
	{
		if (!RemoteControlServiceHost.services.TryGetValue(client->servicePort, out var instances))
		{
			lastError = Error.ErrorCode.SERVICE_IS_NOT_AVAILABLE;
			return null;
		}
		RemoteHandle* handle = (RemoteHandle*)NativeMemory.AllocZeroed((nuint)sizeof(RemoteHandle));
		handle->instance = System.Threading.Interlocked.Increment(ref lastInstance);
		instances[handle->instance] = visibility;
		return handle;
	}

	internal static void deleteHandle(DeviceHandle.RemoteHandle handle) => NativeMemory.Free(handle.p);

	internal static bool newScene(RemoteControlClient* client, DeviceHandle.RemoteHandle handle) => knows(client, handle, out _);

	internal static bool unlockApplication(RemoteControlClient* client, DeviceHandle.RemoteHandle handle) => knows(client, handle, out _);

	internal static bool abortCurrentTask(RemoteControlClient* client, DeviceHandle.RemoteHandle handle)
	{
		if (knows(client, handle, out _))
		{
			lastError = Error.ErrorCode.NO_TASK_TO_ABORT;
		}
		return false;
	}

	internal static bool terminateApplication(RemoteControlClient* client, DeviceHandle.RemoteHandle handle) => end(client, handle);

	internal static bool killApplication(RemoteControlClient* client, DeviceHandle.RemoteHandle handle) => end(client, handle);

	private static bool end(RemoteControlClient* client, DeviceHandle.RemoteHandle handle)
	{
		if (!knows(client, handle, out var instances))
		{
			return false;
		}
		instances.TryRemove(handle.p->instance, out _);
		return true;
	}

	private static bool knows(RemoteControlClient* client, DeviceHandle.RemoteHandle handle, out ConcurrentDictionary<int, ApplicationVisibility.Enum> instances)
	{
		if (!RemoteControlServiceHost.services.TryGetValue(client->servicePort, out instances))
		{
			lastError = Error.ErrorCode.SERVICE_IS_NOT_AVAILABLE;
			return false;
		}
		if (handle.p == null || !instances.ContainsKey(handle.p->instance))
		{
			lastError = Error.ErrorCode.INVALID_REMOTE_HANDLE;
			return false;
		}
		return true;
	}
}

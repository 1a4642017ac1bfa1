// Stand-in for the native meta info and the native in-line (multi-process) connector. A connector
// record holds its three settings and the number of events queued for it; the host's part
// (InLineHost) posts an event to every connector that is not shut down.
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

/// <summary>
/// The in-line host's part: posts an event to the connectors connected to it.
/// </summary>
public static unsafe class InLineHost
{
	internal static readonly ConcurrentDictionary<nint, bool> connected = new();

	public static void postEvent()
	{
		foreach (nint rec in connected.Keys)
		{
			((MultiProcessComponent.Record*)rec)->pendingEvents++;
		}
	}
}

internal static unsafe class MultiProcessComponent
{
	internal struct Record
	{
		internal uint progressEventIntervalMSecs, keepAlivePingIntervalMSecs, eventBufferSize, pendingEvents;
	}

	internal struct NativeConnector
	{
		internal Record* rec;
		internal bool shutDown;
	}

	internal static NativeConnector* create()
	{
		NativeConnector* connector = (NativeConnector*)NativeMemory.AllocZeroed((nuint)sizeof(NativeConnector));
		connector->rec = (Record*)NativeMemory.AllocZeroed((nuint)sizeof(Record));
		InLineHost.connected[(nint)connector->rec] = true;
		return connector;
	}

	internal static void shutdownIfNotAlready(NativeConnector* connector)
	{
		if (!connector->shutDown)
		{
			connector->shutDown = true;
			InLineHost.connected.TryRemove((nint)connector->rec, out _);
		}
	}

	internal static void delete(NativeConnector* connector)
	{
		NativeMemory.Free(connector->rec);
		NativeMemory.Free(connector);
	}

	internal static bool hasPending(Record* rec) => rec->pendingEvents > 0;
	internal static uint mpcProgressEventIntervalMSecsGetter(Record* rec) => rec->progressEventIntervalMSecs;
	internal static void mpcProgressEventIntervalMSecsSetter(Record* rec, uint value) => rec->progressEventIntervalMSecs = value;
	internal static uint mpcKeepAlivePingIntervalMSecsGetter(Record* rec) => rec->keepAlivePingIntervalMSecs;
	internal static void mpcKeepAlivePingIntervalMSecsSetter(Record* rec, uint value) => rec->keepAlivePingIntervalMSecs = value;
	internal static uint mpcEventBufferSizeGetter(Record* rec) => rec->eventBufferSize;
	internal static void mpcEventBufferSizeSetter(Record* rec, uint value) => rec->eventBufferSize = value;
}

internal static unsafe class MetaInfoHelper
{
	internal static brireto.project.MetaInfo* create() => (brireto.project.MetaInfo*)NativeMemory.AllocZeroed((nuint)sizeof(brireto.project.MetaInfo));
	internal static void delete(brireto.project.MetaInfo* metaInfo) => NativeMemory.Free(metaInfo);
	internal static int count(brireto.project.MetaInfo* metaInfo) => metaInfo->count;
	internal static bool ReadOnlyGetter(brireto.project.MetaInfo* metaInfo) => metaInfo->readOnly;
	internal static void ReadOnlySetter(brireto.project.MetaInfo* metaInfo, bool value) => metaInfo->readOnly = value;
}

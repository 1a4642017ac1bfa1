// Stand-in for the C runtime and Win32 pieces that Module1's at-exit code and Utils' vector
// conversions call: a real at-exit lock, a reversible pointer encoding, the at-exit list fields,
// the module marker type, and the native vector constructors (a zeroed struct).
using System;
using System.Threading;

internal partial class Module1
{
	internal static unsafe delegate*<void>* __onexitbegin_m;
	internal static unsafe delegate*<void>* __onexitend_m;
	internal static uint __exit_list_size;
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	internal static uint __exit_list_size_app_domain;

	private static readonly nint pointerCookie = (nint)Random.Shared.NextInt64();
	private static bool lockCreated;
	private static int lockHeld;

	internal static void CreateLock() => lockCreated = true;
	internal static void DestroyLock() => lockCreated = false;
	internal static bool IsLockInitialized() => lockCreated;
	internal static bool TryAcquireAtExitLock() => lockCreated && Interlocked.CompareExchange(ref lockHeld, 1, 0) == 0;
	internal static void ReleaseLock() => Volatile.Write(ref lockHeld, 0);

	internal static unsafe void* EncodePointer(void* pointer) => (void*)((nint)pointer ^ pointerCookie);
	internal static unsafe void* DecodePointer(void* pointer) => (void*)((nint)pointer ^ pointerCookie);

	internal static unsafe void ConstructVector2Int(brireto.project.Vector2Int* o) => *o = default;
	internal static unsafe void ConstructVector2Float(brireto.project.Vector2Float* o) => *o = default;
	internal static unsafe void ConstructVector3Int(brireto.project.Vector3Int* o) => *o = default;
	internal static unsafe void ConstructVector3Float(brireto.project.Vector3Float* o) => *o = default;
}

namespace CrtImplementationDetails
{
	internal class ThisModule
	{
	}
}

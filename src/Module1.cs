using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
	/// <summary>
	/// Reports whether a lock existed to release, so it is safe to call before the lock is set up.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReleaseAtExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			ReleaseLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitAtExitLock()
	{
		// Success is judged by checking the lock after creating it, not by anything CreateLock
		// returns.
		CreateLock();
		return IsLockInitialized();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void DeleteAtExitLock()
	{
		DestroyLock();
	}

	/// <summary>
	/// Appends func to the exit list whose begin and end pointers are stored encoded, and returns 0
	/// on success or -1 on failure. The list is changed only while the at-exit lock is held, and
	/// the lock is released in the finally block on every path after it is taken.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		delegate*<void> result = null;
		// A null callback is rejected before the lock is taken, so nothing is changed.
		if (func == null)
		{
			return -1;
		}
		if (TryAcquireAtExitLock())
		{
			try
			{
				try
				{
					// Both pointers are decoded for the work here and encoded again only after the
					// new entry is written. If an OutOfMemoryException is thrown, the stored
					// pointers stay as they were.
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					// This is the distance in bytes between begin and end. Dividing it by the
					// pointer size gives the entry count, because each slot holds one pointer.
					int usedBytes = (int)((nint)end - (nint)begin);
					// The list grows when the entry count has reached size minus one. A size of 0
					// makes size minus 1 wrap to the uint maximum, so this check never grows the
					// list in that case.
					if (*__pexit_list_size - 1 < ((uint)usedBytes / (uint)sizeof(delegate*<void>)))
					{
						try
						{
							// The first attempt adds as many bytes as the list already has, with
							// the addition capped at 512 slots. With 8-byte pointers, 32 slots
							// (256 bytes) become 64; 1024 slots become 1536.
							uint sizeBytes = *__pexit_list_size * (uint)sizeof(delegate*<void>);
							uint growthBytes;
							if (sizeBytes < 512u * (uint)sizeof(delegate*<void>))
							{
								growthBytes = sizeBytes;
							}
							else
							{
								growthBytes = 512u * (uint)sizeof(delegate*<void>);
							}
							// The cast to int wraps if sizeBytes plus growthBytes goes past
							// int.MaxValue.
							IntPtr newSize = new IntPtr((int)(sizeBytes + growthBytes));
							IntPtr oldBlock = new IntPtr(begin);
							IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
							// End is rebuilt from the saved byte offset because the block may have
							// moved during reallocation.
							end = (delegate*<void>*)((nint)newBlock.ToPointer() + usedBytes);
							begin = (delegate*<void>*)newBlock.ToPointer();
							// The slot count grows by the same amount the byte size did, capped at
							// 512 slots, which matches the byte cap.
							uint size = *__pexit_list_size;
							uint growth;
							if (512u < size)
							{
								growth = 512u;
							}
							else
							{
								growth = size;
							}
							*__pexit_list_size = size + growth;
						}
						catch (OutOfMemoryException)
						{
							// If the larger growth fails, a second attempt adds only 4 slots, and
							// the block and the recorded size grow by the same 4 slots.
							IntPtr newSize = new IntPtr((int)((*__pexit_list_size + 4) * (uint)sizeof(delegate*<void>)));
							IntPtr oldBlock = new IntPtr(begin);
							IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
							// End keeps its byte offset from begin in the reallocated block.
							end = (delegate*<void>*)((nint)newBlock.ToPointer() - (nint)begin + (nint)end);
							begin = (delegate*<void>*)newBlock.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4;
						}
					}
					*end = func;
					// The step is one pointer, which is the slot width the growth sizes use.
					end = (delegate*<void>*)((nint)end + sizeof(delegate*<void>));
					result = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// The return value of the release is ignored.
				ReleaseAtExitLock();
			}
			// Result is set only after the entry is stored. A swallowed OutOfMemoryException
			// therefore leaves it null and gives -1.
			if (result != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Sets up the module exit list with 32 pointer slots, with begin and end equal,
	/// so the list starts empty. It returns 1 only if the lock could be set up; otherwise it
	/// returns 0 and allocates nothing.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (InitAtExitLock())
		{
			IntPtr block = Marshal.AllocHGlobal(32 * sizeof(delegate*<void>));
			__onexitbegin_m = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// This does the same as _initatexit_m for the app-domain list. It returns 1 even when the lock
	/// cannot be set up and nothing is allocated.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		if (InitAtExitLock())
		{
			IntPtr block = Marshal.AllocHGlobal(32 * sizeof(delegate*<void>));
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer value is treated as a metadata token and resolved against this module, and the
	/// method's native entry point is returned.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}

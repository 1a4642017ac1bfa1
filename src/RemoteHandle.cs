/*
 * Wraps a raw native RemoteHandle pointer for managed code. The internal unsafe constructor stores
 * the pointer, and Dispose passes the handle to Utils.Cleanup only when the owner flag is set.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace BRIRETO.Project.Interop
{
    public partial class RemoteHandle : Object, IDisposable
    {
        internal DeviceHandle.RemoteHandle mNative;

        internal unsafe RemoteHandle(brireto.project.RemoteHandle* handle)
        {
            // Stores the pointer as given, with no null check and no native call, so the wrapper
            // adopts an existing native object.
            mNative.p = handle;
        }

        private void Cleanup()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
            if (mIamTheNativeOwner)
            {
                Utils.Cleanup(ref mNative);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
            else
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

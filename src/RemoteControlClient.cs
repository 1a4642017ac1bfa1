/*
 * Manages remote application instances through a native client bound to the service port given at
 * construction. Each operation passes the native client, plus a RemoteHandle's native pointer
 * where needed, to an RcClientHelper function. A null or false result becomes a call to
 * Utils.emitException carrying RcClientHelper.ErrorMessage(). createApplication produces the
 * RemoteHandle that the terminate, kill, unlock, newScene and abortCurrentTask calls take later.
 * GC.KeepAlive keeps this client and the handle reachable until the native calls that use their
 * pointers have returned.
 */
using System;
using System.Runtime.ExceptionServices;
using BRIRETO.Project.Interop;
using BRIRETO.Project.Interop.InLine;
using BRIRETO.Project.Interop.RemoteControl;

namespace BRIRETO.Project.Interop
{
    public partial class RemoteControlClient : IDisposable
    {
        private unsafe brireto.project.RemoteControlClient* mNative;
        private TaskInfo mTaskInfoCache;

        #region Construction, Destruction

        public RemoteControlClient(int servicePort)
        {
            unsafe
            {
                // The port goes to the native client unchecked; ServicePort reads it back from the
                // native side.
                mNative = RcClientHelper.create(servicePort);
                GC.KeepAlive(this);
            }
        }

        private void Destroy()
        {
            DisposeNative();
        }

        void DisposeNative()
        {
            unsafe
            {
                // There is no ownership check here, unlike MetaInfo: the client created in the
                // constructor is always deleted.
                Utils.deleteAndSetPtrToZero(ref mNative);
            }
        }

        #endregion Construction, Destruction

        #region Synchronous Calls

        public unsafe bool isRemoteControlServiceRunning()
        {
            bool ret;

            ret = RcClientHelper.isRemoteControlServiceRunning(mNative);            
            GC.KeepAlive(this);
            return ret;
        }

        // Manage Application Instances

        public RemoteHandle createApplication(RemoteControl.ApplicationVisibilityEnum visibility)
        {
            unsafe
            {
                // The visibility enum is cast by its underlying value, so the managed and native
                // enums must keep matching numbers.
                brireto.project.RemoteHandle* handle = RcClientHelper.createApplication(mNative, (brireto.project.remotecontrol.ApplicationVisibility.Enum)visibility);
                
                GC.KeepAlive(this);
                // A null handle means creation failed; the reported message is the native helper's
                // last error text.
                if (null == handle)
                {
                    Utils.emitException(RcClientHelper.ErrorMessage());
                }
                // The returned wrapper holds the native handle that later calls pass back through
                // handle.mNative.
                return new RemoteHandle(handle);
            }
        }
        
        public void terminateApplication(RemoteHandle handle)
        {
            unsafe
            {
                // handle.mNative is read directly, so handle must not be null; a false result is
                // reported the same way as a failed creation.
                bool ret = RcClientHelper.terminateApplication(mNative, handle.mNative);
                GC.KeepAlive(this);
                if (!ret)
                {
                    Utils.emitException(RcClientHelper.ErrorMessage());
                }
            }
            // Keeps the handle reachable until the native call that used its pointer has returned.
            GC.KeepAlive(handle);
        }
        
        public void killApplication(RemoteHandle handle)
        {
            unsafe
            {
                bool ret = RcClientHelper.killApplication(mNative, handle.mNative);
                GC.KeepAlive(this);
                if (!ret)
                {
                    Utils.emitException(RcClientHelper.ErrorMessage());
                }
            }
            GC.KeepAlive(handle);
        }
        
        public void unlockApplication(RemoteHandle handle)
        {
            unsafe
            {
                bool ret = RcClientHelper.unlockApplication(mNative, handle.mNative);
                GC.KeepAlive(this);
                if (!ret)
                {
                    Utils.emitException(RcClientHelper.ErrorMessage());
                }
            }
            GC.KeepAlive(handle);
        }

        public void newScene(RemoteHandle handle)
        {
            unsafe
            {
                bool ret = RcClientHelper.newScene(mNative, handle.mNative);
                GC.KeepAlive(this);
                if (!ret)
                {
                    Utils.emitException(RcClientHelper.ErrorMessage());
                }
            }
            GC.KeepAlive(handle);
        }
        
        public void abortCurrentTask(RemoteHandle handle)
        {
            unsafe
            {
                bool ret = RcClientHelper.abortCurrentTask(mNative, handle.mNative);
                GC.KeepAlive(this);
                if (!ret)
                {
                    Utils.emitException(RcClientHelper.ErrorMessage());
                }
            }
            GC.KeepAlive(handle);
        }


        /// <summary>
        /// The port that this client is connected with.
        /// </summary>
        public unsafe int ServicePort
        {
            get
            {
                int ret;
                // The value is read from the native client on every access rather than cached in
                // the wrapper.
                ret = RcClientHelper.getServicePort(mNative);
                GC.KeepAlive(this);
                return ret;
            }
        }

        #endregion Synchronous Calls

        #region Wrapping layer specific

       [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing) {
              // Both branches call DisposeNative, so the native client is deleted the same way for
              // either argument.
              if (disposing) {
                DisposeNative();
              } else {
                DisposeNative();
              }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Wrapping layer specific
    }
}

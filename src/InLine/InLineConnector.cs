/*
 * Wraps one native connector created through MultiProcessComponent and exposes a pending-state
 * query and three numeric settings as managed members. The constructor stores the native pointer.
 * Every member casts that pointer to a NativeConnector pointer and passes the connector's rec
 * field to the matching native function. Dispose shuts the connector down and deletes it. Each
 * native call is followed by GC.KeepAlive(this), so the wrapper stays reachable until the call has
 * returned.
 */
using System;
using System.Runtime.ExceptionServices;
using BRIRETO.Project.Interop;

namespace BRIRETO.Project.Interop.InLine
{
    public class InLineConnector : IDisposable
    {
        /// <summary>
        /// Untyped pointer to the native connector; members cast it to
        /// MultiProcessComponent.NativeConnector* before use, and DisposeNative sets it to null
        /// once the connector is deleted.
        /// </summary>
        private unsafe void* mNative;

        #region Construction, Destruction

        public InLineConnector()
        {
            unsafe
            {
                mNative = MultiProcessComponent.create();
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
                MultiProcessComponent.NativeConnector* ptr = (MultiProcessComponent.NativeConnector*)mNative;
                
                // The null check makes a second disposal a no-op, because the first one clears the
                // field below.
                if (null != ptr) {
                    // Shutdown has to run before delete, since the connector pointer is no longer
                    // valid after deletion.
                    MultiProcessComponent.shutdownIfNotAlready(ptr);
                    MultiProcessComponent.delete(ptr);
                    // Clearing the field keeps later disposals from deleting the same connector
                    // twice.
                    mNative = null;
                }
            }
        }

        #endregion Construction, Destruction

        #region Synchronous Calls

        public bool hasPending()
        {
            bool ret;
            unsafe
            {
                // The connector pointer is dereferenced with no null check, so this needs a live
                // connector that has not been disposed.
                MultiProcessComponent.NativeConnector* addr = (MultiProcessComponent.NativeConnector*)mNative;
                ret = MultiProcessComponent.hasPending(addr->rec);
                GC.KeepAlive(this);
            }
            return ret;
        }

        #endregion Synchronous Calls

        #region Asynchronous Calls

    
        /// <summary>
        /// Both accessors pass the value straight through to the native rec with no range check;
        /// being a uint, it can never be negative.
        /// </summary>
        public uint ProgressEventIntervalMSecs
        {
            set
            {
                unsafe
                {
                    MultiProcessComponent.NativeConnector* addr = (MultiProcessComponent.NativeConnector*)mNative;
                    MultiProcessComponent.mpcProgressEventIntervalMSecsSetter(addr->rec, value);
                    GC.KeepAlive(this);
                }
            }
            get
            {
                uint ret;
                unsafe
                {
                    MultiProcessComponent.NativeConnector* addr = (MultiProcessComponent.NativeConnector*)mNative;
                    ret = MultiProcessComponent.mpcProgressEventIntervalMSecsGetter(addr->rec);
                    GC.KeepAlive(this);
                }
                return ret;
            }
        }
        
        /// <summary>
        /// Follows the same pattern as ProgressEventIntervalMSecs: the value goes to and from the
        /// native rec unchanged.
        /// </summary>
        public uint KeepAlivePingIntervalMSecs
        {
            set
            {
                unsafe
                {
                    MultiProcessComponent.NativeConnector* addr = (MultiProcessComponent.NativeConnector*)mNative;
                    MultiProcessComponent.mpcKeepAlivePingIntervalMSecsSetter(addr->rec, value);
                    GC.KeepAlive(this);
                }
            }
            get
            {
                uint ret;
                unsafe
                {
                    MultiProcessComponent.NativeConnector* addr = (MultiProcessComponent.NativeConnector*)mNative;
                    ret = MultiProcessComponent.mpcKeepAlivePingIntervalMSecsGetter(addr->rec);
                    GC.KeepAlive(this);
                }
                return ret;
            }
        }

        /// <summary>
        /// Also forwarded unchanged; any limits on the buffer size are applied only on the native
        /// side, if at all.
        /// </summary>
        public uint EventBufferSize
        {
            set
            {
                unsafe
                {
                    MultiProcessComponent.NativeConnector* addr = (MultiProcessComponent.NativeConnector*)mNative;
                    MultiProcessComponent.mpcEventBufferSizeSetter(addr->rec, value);
                    GC.KeepAlive(this);
                }
            }
            get
            {
                uint ret;
                unsafe
                {
                    MultiProcessComponent.NativeConnector* addr = (MultiProcessComponent.NativeConnector*)mNative;
                    ret = MultiProcessComponent.mpcEventBufferSizeGetter(addr->rec);
                    GC.KeepAlive(this);
                }
                return ret;
            }
        }

     #endregion Asynchronous Calls

        #region Wrapping layer specific

       /// <summary>
       /// Both branches call DisposeNative, so disposal behaves the same whichever argument is
       /// passed.
       /// </summary>
       [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing) {
              if (disposing) {
                DisposeNative();
              } else {
                DisposeNative();
              }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime the native connector has already been released, so no finalizer
            // call is needed for this object.
            GC.SuppressFinalize(this);
        }

        #endregion Wrapping layer specific
    }
}

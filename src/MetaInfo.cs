/*
 * Base class for metadata objects backed by a native brireto.project.MetaInfo, which
 * MetaInfoHelper creates in the protected constructor. Members pass the pointer to helper
 * functions for the entry count and a read-only flag. Disposal deletes the native object only when
 * mIamTheNativeOwner is set. ManufacturerInfo, ScanInfo and ComponentInfo derive from it without
 * adding members.
 */
using System;
using System.Runtime.ExceptionServices;
using BRIRETO.Project.Interop;

namespace BRIRETO.Project.Interop
{
    public abstract partial class MetaInfo : Object, IDisposable
    {
        private unsafe brireto.project.MetaInfo* mNative;

        #region Construction, Destruction

        protected MetaInfo()
        {
            unsafe
            {
                mNative = MetaInfoHelper.create();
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
                // Deletion depends on ownership, so a wrapper that does not own its native object
                // leaves it for its owner to free.
                if (mIamTheNativeOwner)
                {
                    // The field is passed by ref so the helper can update it directly.
                    Utils.deleteAndSetPtrToZero(ref mNative);
                }
            }
        }

        #endregion Construction, Destruction

        #region Synchronous Calls
        
        public int count()
        {
            int ret;
            unsafe
            {
                ret = MetaInfoHelper.count(mNative);
                GC.KeepAlive(this);
            }
            return ret;
        }
        #endregion Synchronous Calls

        #region Asynchronous Calls

   /// <summary>
   /// Both accessors hand the flag to and from the native object; the setter does no checking of
   /// its own.
   /// </summary>
   public bool ReadOnly
   {
      get
      {
          bool ret;
          unsafe
          {
            ret = MetaInfoHelper.ReadOnlyGetter(mNative);
            GC.KeepAlive(this);
            }
            return ret;
        }
      set
      {
          unsafe
          {
            MetaInfoHelper.ReadOnlySetter(mNative, value);
                GC.KeepAlive(this);
            }
      }
    }
        #endregion Asynchronous Calls

        #region Wrapping layer specific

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
            GC.SuppressFinalize(this);
        }

        #endregion Wrapping layer specific
    }

    /// <summary>
    /// Adds nothing to MetaInfo; each instance gets its own native object from the base
    /// constructor.
    /// </summary>
    public class ManufacturerInfo : MetaInfo
    {
    }

    public class ScanInfo : MetaInfo
    {
    }

    public class ComponentInfo : MetaInfo
    {
    }
}

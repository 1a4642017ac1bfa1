/*
 * Wraps a native edit job and two nested helpers that hold patterns for replacing a volume's input
 * and output paths and filenames. PathReplacement and FilenameReplacement each create a native
 * object and receive patterns through append. They are then handed to a Job through its four
 * write-only properties, which pass only the helper's native handle. Every wrapper calls
 * GC.KeepAlive after each native call, and on Dispose it passes its handle to Utils.Cleanup only
 * when its owner flag is set.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace BRIRETO.Project.Interop
{
    public partial class Job : Object, IDisposable
    {
        /// <summary>
        /// Native job handle created by the constructor; each replacement setter passes it as the
        /// target of its native call.
        /// </summary>
        internal DeviceHandle.Job mNative;

        public Job()
        {
            mNative = NativeMethods.projectProcessEditJobCreate();
            // Keeps the wrapper reachable until the create call has returned and its handle is
            // stored.
            GC.KeepAlive(this);
        }

        private void Cleanup()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
            // Release happens only for an owned handle; otherwise Dispose leaves the native job
            // untouched.
            if (mIamTheNativeOwner)
            {
                // Passed by reference, so the helper can change the stored field itself and not
                // only a copy.
                Utils.Cleanup(ref mNative);
            }
        }

        public Job.PathReplacement InputPathReplacement
        {
            set
            {
                // Write-only: only the replacement's native handle reaches the job, and there is
                // no getter to read it back. A null value throws NullReferenceException when its
                // handle is read, before the native call.
                NativeMethods.projectProcessEditJobSetInputPathReplacement(mNative, value.mNative);
                GC.KeepAlive(this);
            }
        }

        public Job.PathReplacement OutputPathReplacement
        {
            set
            {
                // Same flow as the input path setter, aimed at the job's output path.
                NativeMethods.projectProcessEditJobSetOutputPathReplacement(mNative, value.mNative);
                GC.KeepAlive(this);
            }
        }

        public Job.FilenameReplacement InputFilenameReplacement
        {
            set
            {
                // Filename counterpart of the path setters; it takes a FilenameReplacement, whose
                // patterns come from its own enum.
                NativeMethods.projectProcessEditJobSetInputFilenameReplacement(mNative, value.mNative);
                GC.KeepAlive(this);
            }
        }

        public Job.FilenameReplacement OutputFilenameReplacement
        {
            set
            {
                NativeMethods.projectProcessEditJobSetOutputFilenameReplacement(mNative, value.mNative);
                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call Cleanup, so release is the same whether the call comes from
            // Dispose() or with disposing false.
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

        /*====================================================================
        Classes
        ====================================================================*/

        /// <summary>
        /// This class stores path pattern information used to replace
        /// a volume input or output path inside a job.
        /// 
        /// @ingroup job
        /// </summary>
        public partial class PathReplacement : Object, IDisposable
        {
            internal DeviceHandle.Job.PathReplacement mNative;

            public PathReplacement()
            {
                // Each instance creates its own native object, so separate PathReplacement
                // instances hold separate handles.
                mNative = NativeMethods.projectProcessEditJobPathReplacementCreate();
                GC.KeepAlive(this);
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

            /// @defgroup jobPatterns Path patterns
            /// Pattern which can be used in a job path replacement.
            /// @ingroup job
            /// @{
            /// 
            /// <summary>
            /// Pattern which can be used in a job path replacement.
            ///
            /// @ingroup job
            /// </summary>
            public enum Pattern
            {
                /// <summary>
                /// append casts these values numerically to the native pattern enum, so these
                /// integers are exactly what the native side receives.
                /// </summary>
                PathAsUsedInMacro = 1448165632,
                ProjectFolderOfSourceVglFile = 1448165633,
                VglFileSourceFilePath = 1448165634,
            }
            /// @}

            public void append(Job.PathReplacement.Pattern replacementPattern)
            {
                // One native append per call; the plain cast passes even an undefined enum value
                // through without a managed check.
                NativeMethods.projectProcessEditJobPathReplacementAppend(mNative, (DeviceHandle.Job.PathReplacement.Pattern)replacementPattern);
                GC.KeepAlive(this);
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

        /// <summary>
        /// This class stores filename pattern information used to replace
        /// a volume input or output filename inside a job.
        /// 
        /// @ingroup job
        /// </summary>
        public partial class FilenameReplacement : Object, IDisposable
        {
            internal DeviceHandle.Job.FilenameReplacement mNative;

            public FilenameReplacement()
            {
                // Creates the native filename replacement that the job's filename setters later
                // receive.
                mNative = NativeMethods.projectProcessEditJobFilenameReplacementCreate();
                GC.KeepAlive(this);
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

            /// @defgroup jobFileNamePatterns File Name Patterns
            /// Pattern which can be used in a job filename replacement.
            /// @ingroup job
            /// @{
            /// 
            /// <summary>
            /// Pattern which can be used in a job filename replacement.
            ///
            /// @ingroup job
            /// </summary>
            public enum Pattern
            {
                FilenameAsUsedInMacro = 1448165696,
                VglSourceFilename = 1448165697,
            }
            /// @}

            public void append(Job.FilenameReplacement.Pattern replacementPattern)
            {
                // Appends one filename pattern, with the same unchecked cast as the path version.
                NativeMethods.projectProcessEditJobFilenameReplacementAppend(mNative, (DeviceHandle.Job.FilenameReplacement.Pattern)replacementPattern);
                GC.KeepAlive(this);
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
}

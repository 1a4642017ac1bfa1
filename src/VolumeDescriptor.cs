/*
 * Exposes the settings of a native volume descriptor and its list of source files to managed code.
 * A VolumeDescriptor is built only from a handle supplied by other code and marks itself as not
 * owning it, so its Dispose leaves the native descriptor alive while that flag stays false. The
 * nested File wrappers returned by addFile and getFile come from Utils.nativeFileToManagedFile,
 * and File's own internal constructor is non-owning in the same way. Every getter and setter
 * forwards to one native call and then calls GC.KeepAlive(this). Enum properties convert between
 * the managed enum types and their native counterparts by plain numeric casts.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace BRIRETO.Project.Interop
{
    public partial class VolumeDescriptor : Object, IDisposable
    {
        /// <summary>
        /// Private, so code outside this class and its nested types cannot reach the descriptor's
        /// handle; every member below passes it as the first native argument.
        /// </summary>
        private DeviceHandle.VolumeDescriptor mNative;

        /// <summary>
        /// Adopts a handle created elsewhere; the wrapper does not create a native descriptor of
        /// its own.
        /// </summary>
        internal VolumeDescriptor(DeviceHandle.VolumeDescriptor handle)
        {
            mNative = handle;
            // Marks the handle as borrowed, so unless the flag is changed later, ReleaseNative
            // skips Utils.Cleanup and disposing this wrapper does not release the native
            // descriptor.
            mIamTheNativeOwner = false;
        }

        private void Cleanup()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
            if (mIamTheNativeOwner)
            {
                // Reached only for an owned handle; for descriptors built by the constructor
                // above, this call does not run while the flag is still false.
                Utils.Cleanup(ref mNative);
            }
        }

        public VolumeDescriptor.File addFile()
        {
            // The handle returned by the native add call is wrapped by
            // Utils.nativeFileToManagedFile before being returned; KeepAlive follows the
            // conversion, so the descriptor stays reachable through both steps.
            VolumeDescriptor.File _Result = Utils.nativeFileToManagedFile(NativeMethods.projectProcessEditVolumeDescriptorAddFile(mNative));
            GC.KeepAlive(this);
            return _Result;
        }

        public void removeFile(int index)
        {
            // The index goes to the native call without a managed bounds check; getFileCount gives
            // the count to compare it against.
            NativeMethods.projectProcessEditVolumeDescriptorRemoveFile(mNative, index);
            GC.KeepAlive(this);
        }

        public int getFileCount()
        {
            // Queried from the native descriptor on every call; nothing is cached in the wrapper.
            int _Result = NativeMethods.projectProcessEditVolumeDescriptorGetFileCount(mNative);
            GC.KeepAlive(this);
            return _Result;
        }

        public VolumeDescriptor.File getFile(int index)
        {
            // As in removeFile, the index is forwarded unchecked; the handle from the native
            // GetFileUser call is wrapped the same way as in addFile.
            VolumeDescriptor.File _Result = Utils.nativeFileToManagedFile(NativeMethods.projectProcessEditVolumeDescriptorGetFileUser(mNative, index));
            GC.KeepAlive(this);
            return _Result;
        }

        public Boolean AutomaticSourceRangeDetectionMode
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                // The U1 attributes describe the bool as a single byte when it is marshalled; the
                // value itself is read from the native descriptor on each access.
                bool _Result = NativeMethods.projectProcessEditVolumeDescriptorGetAutomaticSourceRangeDetectionMode(mNative);
                GC.KeepAlive(this);
                return _Result;
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetAutomaticSourceRangeDetectionMode(mNative, value);
                GC.KeepAlive(this);
            }
        }

        public BRIRETO.Project.Interop.Volume.DataTypeEnum DestinationDataType
        {
            get
            {
                // The native enum becomes the managed DataTypeEnum by a numeric cast, so both
                // enums must share the same numbering for a value to keep its meaning.
                Volume.DataType.Enum _Result = NativeMethods.projectProcessEditVolumeDescriptorGetDestinationDataType(mNative);
                GC.KeepAlive(this);
                return (BRIRETO.Project.Interop.Volume.DataTypeEnum)_Result;
            }
            set
            {
                // The reverse cast sends any integer held in value, defined or not, to the native
                // setter without a managed check.
                NativeMethods.projectProcessEditVolumeDescriptorSetDestinationDataType(mNative, (Volume.DataType.Enum)value);
                GC.KeepAlive(this);
            }
        }

        public BRIRETO.Project.Interop.Volume.DataMappingModeEnum DataMappingMode
        {
            get
            {
                // Same cast pattern as DestinationDataType, here between the managed and native
                // data mapping mode enums.
                Volume.DataMappingMode.Enum _Result = NativeMethods.projectProcessEditVolumeDescriptorGetDataMappingMode(mNative);
                GC.KeepAlive(this);
                return (BRIRETO.Project.Interop.Volume.DataMappingModeEnum)_Result;
            }
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetDataMappingMode(mNative, (Volume.DataMappingMode.Enum)value);
                GC.KeepAlive(this);
            }
        }

        public BRIRETO.Project.Interop.Volume.SliceInterpolationModeEnum SliceInterpolationMode
        {
            get
            {
                // Numeric cast from the native slice interpolation mode enum; no mapping table is
                // involved.
                Volume.SliceInterpolationMode.Enum _Result = NativeMethods.projectProcessEditVolumeDescriptorGetSliceInterpolationMode(mNative);
                GC.KeepAlive(this);
                return (BRIRETO.Project.Interop.Volume.SliceInterpolationModeEnum)_Result;
            }
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetSliceInterpolationMode(mNative, (Volume.SliceInterpolationMode.Enum)value);
                GC.KeepAlive(this);
            }
        }

        public Single SliceInterpolationThreshold
        {
            get
            {
                // A Single passed through unchanged; the wrapper applies no range or NaN check in
                // either direction.
                Single _Result = NativeMethods.projectProcessEditVolumeDescriptorGetSliceInterpolationThreshold(mNative);
                GC.KeepAlive(this);
                return _Result;
            }
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetSliceInterpolationThreshold(mNative, value);
                GC.KeepAlive(this);
            }
        }

        public Boolean ResamplingMode
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                bool _Result = NativeMethods.projectProcessEditVolumeDescriptorGetResamplingMode(mNative);
                GC.KeepAlive(this);
                return _Result;
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetResamplingMode(mNative, value);
                GC.KeepAlive(this);
            }
        }

        public Boolean AutoRegionOfInterestMode
        {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                bool _Result = NativeMethods.projectProcessEditVolumeDescriptorGetAutoRegionOfInterestMode(mNative);
                GC.KeepAlive(this);
                return _Result;
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetAutoRegionOfInterestMode(mNative, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// @defgroup volDescrAxisControls Axis controls
        /// @ingroup volDescr
        /// </summary>
        public Boolean MirrorAxisX {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                // Each axis has its own native getter and setter, so mirroring one axis does not
                // touch the other two through this wrapper.
                bool _Result = NativeMethods.projectProcessEditVolumeDescriptorGetMirrorAxisX(mNative);
                GC.KeepAlive(this);
                return _Result;
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetMirrorAxisX(mNative, value);
                GC.KeepAlive(this);
            }
        }
        public Boolean MirrorAxisY {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                bool _Result = NativeMethods.projectProcessEditVolumeDescriptorGetMirrorAxisY(mNative);
                GC.KeepAlive(this);
                return _Result;
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetMirrorAxisY(mNative, value);
                GC.KeepAlive(this);
            }
        }
        public Boolean MirrorAxisZ {
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            get
            {
                bool _Result = NativeMethods.projectProcessEditVolumeDescriptorGetMirrorAxisZ(mNative);
                GC.KeepAlive(this);
                return _Result;
            }
            [param: MarshalAsAttribute(UnmanagedType.U1)]
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetMirrorAxisZ(mNative, value);
                GC.KeepAlive(this);
            }
        }
        public BRIRETO.Project.Interop.Volume.AxesSwapModeEnum AxesSwapMode
        {
            get
            {
                // Swap mode travels as a numeric enum cast in both directions, like the other enum
                // properties.
                Volume.AxesSwapMode.Enum _Result = NativeMethods.projectProcessEditVolumeDescriptorGetAxesSwapMode(mNative);
                GC.KeepAlive(this);
                return (BRIRETO.Project.Interop.Volume.AxesSwapModeEnum)_Result;
            }
            set
            {
                NativeMethods.projectProcessEditVolumeDescriptorSetAxesSwapMode(mNative, (Volume.AxesSwapMode.Enum)value);
                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call Cleanup; with the owner flag false, as the constructor sets it,
            // neither releases the native descriptor.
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
            // Runs the same release path, then SuppressFinalize tells the runtime not to finalize
            // this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /*====================================================================
        Public classes
        ====================================================================*/

        /// <summary>
        /// 
        /// @ingroup volDescr
        /// </summary>
        public partial class File : Object, IDisposable
        {
            /// <summary>
            /// Handle of one file entry within a descriptor; it is private to File, so members of
            /// File are the only way to use it.
            /// </summary>
            private DeviceHandle.VolumeDescriptor.File mNative;

            /// <summary>
            /// Wraps a file handle supplied by the caller without creating a native object.
            /// </summary>
            internal File(DeviceHandle.VolumeDescriptor.File handle)
            {
                mNative = handle;
                // Borrowed handle: disposing a File built here does not release the native file
                // entry while the flag stays false.
                mIamTheNativeOwner = false;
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

            /// <summary>
            /// 
            /// @defgroup volDescrFile Volume Descriptor File Methods
            /// @ingroup volDescr
            /// @{
            /// </summary>
            public BRIRETO.Project.Interop.Volume.FileFormatEnum FileFormat
            {
                get
                {
                    // File format, data type and endian all use the same numeric cast between
                    // managed and native enums, so out-of-range values reach the native setters
                    // unchecked.
                    Volume.FileFormat.Enum _Result = NativeMethods.projectProcessEditVolumeDescriptorFileGetFileFormat(mNative);
                    GC.KeepAlive(this);
                    return (BRIRETO.Project.Interop.Volume.FileFormatEnum)_Result;
                }
                set
                {
                    NativeMethods.projectProcessEditVolumeDescriptorFileSetFileFormat(mNative, (Volume.FileFormat.Enum)value);
                    GC.KeepAlive(this);
                }
            }

            public BRIRETO.Project.Interop.Volume.DataTypeEnum DataType
            {
                get
                {
                    Volume.DataType.Enum _Result = NativeMethods.projectProcessEditVolumeDescriptorFileGetDataType(mNative);
                    GC.KeepAlive(this);
                    return (BRIRETO.Project.Interop.Volume.DataTypeEnum)_Result;
                }
                set
                {
                    NativeMethods.projectProcessEditVolumeDescriptorFileSetDataType(mNative, (Volume.DataType.Enum)value);
                    GC.KeepAlive(this);
                }
            }

            public BRIRETO.Project.Interop.Volume.EndianEnum Endian
            {
                get
                {
                    Volume.Endian.Enum _Result = NativeMethods.projectProcessEditVolumeDescriptorFileGetEndian(mNative);
                    GC.KeepAlive(this);
                    return (BRIRETO.Project.Interop.Volume.EndianEnum)_Result;
                }
                set
                {
                    NativeMethods.projectProcessEditVolumeDescriptorFileSetEndian(mNative, (Volume.Endian.Enum)value);
                    GC.KeepAlive(this);
                }
            }

            public Int32 HeaderSkip
            {
                get
                {
                    // Plain Int32 from the native call; a negative value is not rejected by the
                    // setter below.
                    Int32 _Result = NativeMethods.projectProcessEditVolumeDescriptorFileGetHeaderSkip(mNative);
                    GC.KeepAlive(this);
                    return _Result;
                }
                set
                {
                    NativeMethods.projectProcessEditVolumeDescriptorFileSetHeaderSkip(mNative, value);
                    GC.KeepAlive(this);
                }
            }

            [return: MarshalAsAttribute(UnmanagedType.U1)]
            public Boolean setPosition(float position)
            {
                // Returns the native call's bool result unchanged; the float position is forwarded
                // without validation.
                bool _Result = NativeMethods.projectProcessEditVolumeDescriptorFileSetPosition(mNative, position);
                GC.KeepAlive(this);
                return _Result;
            }

            public Int32 getPositionCount()
            {
                // Queried from the native file on every call; the wrapper keeps no count of
                // setPosition calls.
                int _Result = NativeMethods.projectProcessEditVolumeDescriptorFileGetPositionCount(mNative);
                GC.KeepAlive(this);
                return _Result;
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
            {
                // As in the outer class, both branches release identically and only an owned
                // handle is passed to Utils.Cleanup.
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
                // Same order as VolumeDescriptor.Dispose: release first, then suppress
                // finalization.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}

/*
 * Checks that Utils.emitException turns each native error code into its own exception type by
 * walking a table of codes and expected types. The table must cover every member of the error
 * enum. An undefined code, -1, must fall back to GenericException.
 */
using System;
using System.ComponentModel;
using System.IO;
using BRIRETO.Project.Interop;
using Xunit;
using Code = brireto.project.Error.ErrorCode;

public class ErrorCodeTests
{
    [Fact]
    public void EveryNativeErrorCodeIsRaisedAsItsException()
    {
        // Several codes map to framework types rather than the wrapper's own: OUT_OF_MEMORY to
        // OutOfMemoryException, INVALID_ARGUMENT to ArgumentException, INVALID_ENUMERATION to
        // InvalidEnumArgumentException and UNKNOWN_REFERENCE to FileNotFoundException.
        var expected = new (Code, Type)[]
        {
            (Code.GENERIC_ERROR, typeof(GenericException)),
            (Code.OUT_OF_MEMORY, typeof(OutOfMemoryException)),
            (Code.INVALID_ARGUMENT, typeof(ArgumentException)),
            (Code.INVALID_ENUMERATION, typeof(InvalidEnumArgumentException)),
            (Code.PERMISSION_DENIED, typeof(PermissionDeniedException)),
            (Code.UNKNOWN_REFERENCE, typeof(FileNotFoundException)),
            (Code.INVALID_RESOLUTION, typeof(InvalidResolutionException)),
            (Code.INVALID_VOXEL_SKIP, typeof(InvalidVoxelSkipException)),
            (Code.INVALID_FILE_FORMAT, typeof(InvalidFileFormatException)),
            (Code.INVALID_FILE_NAME, typeof(InvalidFileNameException)),
            (Code.INVALID_SIZE, typeof(InvalidSizeException)),
            (Code.INVALID_DATA_TYPE, typeof(InvalidDataTypeException)),
            (Code.INVALID_FILE_COUNT, typeof(InvalidFileCountException)),
            (Code.INVALID_POSITIONS, typeof(InvalidPositionsException)),
            (Code.UNABLE_TO_CREATE_FOLDER, typeof(UnableToCreateFolderException)),
            (Code.UNABLE_TO_DELETE_FOLDER, typeof(UnableToDeleteFolderException)),
            (Code.UNABLE_TO_SAVE_PROJECT, typeof(UnableToSaveProjectException)),
            (Code.UNABLE_TO_LOAD_PROJECT, typeof(UnableToLoadProjectException)),
            (Code.UNABLE_TO_FIND_PROJECT_CONVERTER, typeof(UnableToFindProjectConverterException)),
            (Code.GENERIC_REMOTE_CONTROL_ERROR, typeof(GenericRemoteControlException)),
            (Code.INVALID_REMOTE_HANDLE, typeof(InvalidRemoteHandleException)),
            (Code.SERVICE_IS_NOT_AVAILABLE, typeof(RemoteControlServiceIsNotAvailableException)),
            (Code.MAXIMUM_NUMBRER_OF_INSTANCE_IS_REACHED, typeof(MaximumNumberOfApplicationInstancesIsReachedException)),
            (Code.UNABLE_TO_CREATE_APPLICATION, typeof(UnableToCreateApplicationException)),
            (Code.UNABLE_TO_TERMINATE_APPLICATION, typeof(UnableToTerminateApplicationException)),
            (Code.APPLICATION_IS_BUSY, typeof(ApplicationIsBusyException)),
            (Code.NO_TASK_TO_ABORT, typeof(NoTaskToAbortException)),
            (Code.GENERIC_LICENCE_ERROR, typeof(GenericLicenseException)),
            (Code.APPLICATION_IS_UNEXPECTEDLY_CLOSED, typeof(ApplicationIsUnexpectedlyClosedException)),
            (Code.APPLICATION_HAS_NO_MACRO_SUPPORT, typeof(ApplicationHasNoMacroSupportException)),
            (Code.COMPATIBILITY_ERROR, typeof(CompatibilityException)),
            (Code.UNABLE_TO_GET_NUMBER_OF_INSTANCES, typeof(UnableToGetNumberOfApplicationInstancesException)),
            (Code.INVALID_ZPOSITIONLIST_SIZE, typeof(InvalidZPositionListSizeException)),
            (Code.INVALID_ZPOSITIONLIST_CONTENT, typeof(InvalidZPositionListContentException)),
            (Code.TOO_MANY_ELEMENTS_IN_SCENE, typeof(TooManyElementsInSceneException)),
            ((Code)(-1), typeof(GenericException)),
        };
        // The table needs one row per enum member plus the -1 row, so a code added to the enum
        // without a row here fails the test; with the 35 members declared that makes 36 rows.
        Assert.Equal(Enum.GetValues<Code>().Length + 1, expected.Length);
        foreach (var (code, type) in expected)
        {
            // ThrowsAny fails when nothing is thrown and accepts any exception type, so the exact
            // type is compared on the next line; a subclass of the expected type would not match.
            var thrown = Assert.ThrowsAny<Exception>(() => Utils.emitException(code));
            Assert.Equal(type, thrown.GetType());
        }
    }
}

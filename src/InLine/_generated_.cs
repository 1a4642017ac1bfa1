/*
 * Declares the data shapes for interop: four task event structs in the InLine namespace, each
 * holding a TaskInfo by value, plus int-backed option enums for reconstruction, remote control and
 * volume handling. Within each enum the members take consecutive explicit values from a large
 * starting constant, and each enum starts at its own constant. No member of any enum here equals
 * 0. Enums with the same name in different namespaces, such as EndianEnum and FileFormatEnum,
 * carry different numbers. No methods are declared, so the types only carry values.
 */
namespace BRIRETO.Project.Interop.InLine
{
    
    /// <summary>
    /// Assigning this struct copies Info field by field but copies only the reference held in
    /// EvaluationStateList, so both copies share one list, and changes made through either are seen
    /// by the other. The list is null until it is assigned.
    /// </summary>
    public struct TaskEvaluationEvent
    {
        
        public TaskInfo Info;
        
        public System.Collections.Generic.List<EvaluatedObjectInfo> EvaluationStateList;
    }
    
    /// <summary>
    /// A TaskStopEvent created with default values holds 0 in ProcessingState, and 0 matches no
    /// member here, so a switch over this enum needs a default branch to handle it.
    /// </summary>
    public enum TaskFinishStateEnum : int
    {
        
        Successful = 1448169984,
        
        WorkerError = 1448169985,
        
        JobError = 1448169986,
        
        Interrupted = 1448169987,
        
        Aborted = 1448169988,
        
        /// <summary>
        /// This is an explicit member and differs from the 0 that default(TaskFinishStateEnum)
        /// produces.
        /// </summary>
        Unknown = 1448169989,
    }
    
    /// <summary>
    /// Each event struct copies this by value, so changing a field on one event's Info leaves other
    /// events unchanged. Its strings default to null and MaxStepIndex to 0.
    /// </summary>
    public struct TaskInfo
    {
        
        public string ID;

        public string Worker;

        public string InputFilePath;

        public string JobName;

        public string WorkspaceFolderPath;

        public uint MaxStepIndex;
    }
    
    /// <summary>
    /// It has no fields, so every instance equals the default value and a list of them conveys only
    /// its count.
    /// </summary>
    public struct EvaluatedObjectInfo
    {
    }
    
    /// <summary>
    /// No range is enforced here on StepIndex or StepProgress, including none against
    /// Info.MaxStepIndex.
    /// </summary>
    public struct TaskProgressEvent
    {
        
        public TaskInfo Info;
        
        public uint StepIndex;
        
        public double StepProgress;
    }
    
    public struct TaskStartEvent
    {
        
        public TaskInfo Info;
    }
    
    public struct TaskStopEvent
    {
        
        public TaskInfo Info;
        
        /// <summary>
        /// It stays 0 unless it is set, and 0 is not a defined TaskFinishStateEnum member.
        /// </summary>
        public TaskFinishStateEnum ProcessingState;
    }
}
namespace BRIRETO.Project.Interop.Reconstruction
{
    
    /// <summary>
    /// Enum.IsDefined returns false for 0 on this and every other enum here, so a zero read from an
    /// unset field or from outside data should be checked before use.
    /// </summary>
    public enum AlgorithmicOptimizationModeEnum : int
    {
        
        Quality = 1448162560,
        
        Performance = 1448162561,
    }
    
    public enum BeamHardeningCorrectionModeEnum : int
    {
        
        Off = 1448162240,
        
        Preset = 1448162241,
    }
    
    public enum BeamHardeningCorrectionPresetModeEnum : int
    {
        
        Static = 1448162304,
        
        Dynamic = 1448162305,
        
        Explicit = 1448162306,
        
        Automatic = 1448162307,
    }
    
    public enum CalculationModeEnum : int
    {
        
        CPU = 1448161280,
        
        GPU = 1448161281,
    }
    
    public enum CalibrationModeEnum : int
    {
        
        None = 1448161344,
        
        All = 1448161345,
        
        OnlyBright = 1448161346,
    }
    
    public enum ClampTypeEnum : int
    {
        
        AbsoluteClamping = 1448162176,
        
        PercentalClamping = 1448162177,
    }
    
    public enum DataReferenceTypeEnum : int
    {
        
        ReferenceProjectionData = 1448162112,
        
        ReferenceVolumeData = 1448162113,
    }
    
    public enum DetectorGeometryCorrectionModeEnum : int
    {
        
        Off = 1448162368,
        
        HorizontalDetectorOffset = 1448162369,
        
        RotationAxisTiltXZ = 1448162370,
        
        All = 1448162371,
    }
    
    public enum DetectorGeometryCorrectionSkipModeEnum : int
    {
        
        Auto = 1448162432,
        
        On = 1448162433,
        
        Off = 1448162434,
    }
    
    /// <summary>
    /// It shares member names with Volume.EndianEnum but not their values. Converting one to the
    /// other through int gives an undefined value, for example Volume Little 1448157440 against
    /// Little 1448161984 here.
    /// </summary>
    public enum EndianEnum : int
    {
        
        Little = 1448161984,
        
        Big = 1448161985,
    }
    
    /// <summary>
    /// Mapping this to Volume.FileFormatEnum must go by name, because the numbers differ even for
    /// Raw (1448162048 here, 1448157312 there).
    /// </summary>
    public enum FileFormatEnum : int
    {
        
        Raw = 1448162048,
        
        Gzip = 1448162049,
        
        Tiff = 1448162050,
        
        Jpeg = 1448162051,
        
        Bmp = 1448162052,
        
        Jpeg2 = 1448162053,
        
        Imtec = 1448162054,
    }
    
    public enum FilterModeEnum : int
    {
        
        SheppLogan = 1448161408,
        
        Ramp = 1448161409,
    }
    
    public enum ImportModeEnum : int
    {
        
        WriteToDiskAndImport = 1448161472,
        
        DirectReference = 1448161473,
        
        WriteToDiskOnly = 1448161474,
    }
    
    public enum InterpolationModeEnum : int
    {
        
        Linear = 1448161536,
        
        Nearest = 1448161537,
    }
    
    public enum OrientationEnum : int
    {
        
        YZ = 1448161792,
        
        ZY = 1448161793,
    }
    
    public enum PlanarModeEnum : int
    {
        
        RotateFrustum = 1448162688,
        
        PerspectiveWarp = 1448162689,
    }
    
    public enum PreprocessingModeEnum : int
    {
        
        Off = 1448161600,
        
        Filter = 1448161601,
        
        CalibrateAndFilter = 1448161602,
    }
    
    /// <summary>
    /// UInt16, Int16, UInt32, Int32 and Float also appear in Volume.DataTypeEnum with other values,
    /// and UInt16 and Float appear in ResultDataTypeEnum too, so convert between these types by
    /// name.
    /// </summary>
    public enum ProjectionDataTypeEnum : int
    {
        
        UInt16 = 1448161856,
        
        Int16 = 1448161857,
        
        UInt32 = 1448161858,
        
        Int32 = 1448161859,
        
        Float = 1448161860,
        
        Float16 = 1448161861,
        
        Float20 = 1448161862,
    }
    
    public enum ReconstructionModeEnum : int
    {
        
        Feldkamp = 1448162496,
        
        ParallelFDK = 1448162497,
        
        LineFDK = 1448162498,
        
        PlanarFDK = 1448162499,
        
        SpiralFDK = 1448162500,
    }
    
    public enum ResultDataTypeEnum : int
    {
        
        UInt8 = 1448161920,
        
        UInt12 = 1448161921,
        
        UInt16 = 1448161922,
        
        Float = 1448161923,
    }
    
    public enum RotationDirectionEnum : int
    {
        
        CounterClockwise = 1448162624,
        
        Clockwise = 1448162625,
    }
    
    public enum SmoothingEnum : int
    {
        
        Off = 1448161664,
        
        Low = 1448161665,
        
        Medium = 1448161666,
        
        High = 1448161667,
    }
    
    public enum SortingEnum : int
    {
        
        NumbersUp = 1448161728,
        
        Off = 1448161729,
        
        AlphabeticUp = 1448161730,
        
        CanonicUp = 1448161731,
        
        ReverseUp = 1448161732,
    }
}
namespace BRIRETO.Project.Interop.RemoteControl
{
    
    /// <summary>
    /// Only one state can be held at a time. NotRunning is a named member and is not the 0 held by
    /// an unset field.
    /// </summary>
    public enum ApplicationStateEnum : int
    {
        
        NotRunning = 1448165376,
        
        Starting = 1448165377,
        
        Dying = 1448165378,
        
        Idle = 1448165379,
        
        WorkInProgress = 1448165380,
    }
    
    public enum ApplicationVisibilityEnum : int
    {
        
        Visible = 1448165440,
        
        Invisible = 1448165441,
    }
    
    /// <summary>
    /// Undefined and None are separate members with different values, and both differ from 0.
    /// </summary>
    public enum EvaluationStateEnum : int
    {
        
        Undefined = 1448165568,
        
        Valid = 1448165569,
        
        OutOfTolerance = 1448165570,
        
        InProgress = 1448165571,
        
        NoTolerance = 1448165572,
        
        None = 1448165573,
    }
    
    /// <summary>
    /// Its 27 members run from 1448165760 to 1448165786 with no gaps, so checking a value against
    /// those two ends gives the same answer as Enum.IsDefined.
    /// </summary>
    public enum ObjectTypeEnum : int
    {
        
        Generic = 1448165760,
        
        Volume = 1448165761,
        
        MeshObject = 1448165762,
        
        CADObject = 1448165763,
        
        Group = 1448165764,
        
        Scene = 1448165765,
        
        ROI = 1448165766,
        
        CoordinateMeasurementGroup = 1448165767,
        
        ROIGroup = 1448165768,
        
        DefectDetection = 1448165769,
        
        DefectDetectionGroup = 1448165770,
        
        DefectDetectionAnnotation = 1448165771,
        
        VarianceComparison = 1448165772,
        
        VarianceComparisonGroup = 1448165773,
        
        VarianceComparisonAnnotation = 1448165774,
        
        WallThickness = 1448165775,
        
        WallThicknessGroup = 1448165776,
        
        WallThicknessAnnotation = 1448165777,
        
        P201 = 1448165778,
        
        P201Group = 1448165779,
        
        P201Annotation = 1448165780,
        
        OrientationAnalysis = 1448165781,
        
        OrientationAnalysisGroup = 1448165782,
        
        OrientationAnalysisAnnotation = 1448165783,
        
        CustomAnalysis = 1448165784,
        
        CustomAnalysisGroup = 1448165785,
        
        CustomAnalysisAnnotation = 1448165786,
    }
    
    /// <summary>
    /// Generic here is 1448165824 while ObjectTypeEnum.Generic is 1448165760, so the two do not
    /// compare equal as ints.
    /// </summary>
    public enum ProductTypeEnum : int
    {
        
        Generic = 1448165824,
        
        Studio = 1448165825,
        
        StudioMAX = 1448165826,
        
        InLine = 1448165827,
    }
}
namespace BRIRETO.Project.Interop.Volume
{
    
    /// <summary>
    /// Its six members spell out all six orderings of X, Y and Z.
    /// </summary>
    public enum AxesSwapModeEnum : int
    {
        
        XYZ = 1448157184,
        
        XZY = 1448157185,
        
        YXZ = 1448157186,
        
        YZX = 1448157187,
        
        ZXY = 1448157188,
        
        ZYX = 1448157189,
    }
    
    public enum DataMappingModeEnum : int
    {
        
        Ramp = 1448157248,
        
        InverseRamp = 1448157249,
        
        Sawtooth = 1448157250,
        
        InverseSawtooth = 1448157251,
    }
    
    /// <summary>
    /// Rgb8 has no counterpart in ProjectionDataTypeEnum or ResultDataTypeEnum, so a name-based
    /// mapping from this enum needs a case for it.
    /// </summary>
    public enum DataTypeEnum : int
    {
        
        UInt8 = 1448157376,
        
        Int8 = 1448157377,
        
        UInt16 = 1448157378,
        
        Int16 = 1448157379,
        
        UInt32 = 1448157380,
        
        Int32 = 1448157381,
        
        Float = 1448157382,
        
        Rgb8 = 1448157383,
    }
    
    public enum EndianEnum : int
    {
        
        Little = 1448157440,
        
        Big = 1448157441,
    }
    
    /// <summary>
    /// Raw through Bmp appear in the same order as in Reconstruction.FileFormatEnum, but Jpeg2 and
    /// Imtec sit at other positions. Jpeg2 is at offset 5 there (1448162053 minus 1448162048) and
    /// at offset 9 here (1448157321 minus 1448157312), so mapping by offset from the first member
    /// also fails.
    /// </summary>
    public enum FileFormatEnum : int
    {
        
        Raw = 1448157312,
        
        Gzip = 1448157313,
        
        Tiff = 1448157314,
        
        Jpeg = 1448157315,
        
        Bmp = 1448157316,
        
        Bir = 1448157317,
        
        Toshiba = 1448157318,
        
        Shimadzu = 1448157319,
        
        Pnm = 1448157320,
        
        Jpeg2 = 1448157321,
        
        Yxlon = 1448157322,
        
        Hdf = 1448157323,
        
        Dicom = 1448157324,
        
        Imtec = 1448157325,
        
        Aracor = 1448157326,
        
        Fhg = 1448157327,
    }
    
    /// <summary>
    /// It has three members rather than an on/off pair, and an unset field, holding 0, matches none
    /// of them.
    /// </summary>
    public enum SliceInterpolationModeEnum : int
    {
        
        On = 1448157504,
        
        Off = 1448157505,
        
        Threshold = 1448157506,
    }
}

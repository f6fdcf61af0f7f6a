/// <summary>
/// State of the data file, as Activation reads it, and the window modes the settings ask for.
/// </summary>
public enum ActivationState
{
    NotExit,
    Atlas,
    EnglishFile,
    PersianFile,
    ArabicFile,
    OtherNew,
    RESO_800,
    RESO_1024,
    RESO_KEEP
}

using System;
using System.IO;

/// <summary>
/// Reads and writes the data file
/// </summary>
public static class Activation
{
    /// <summary>
    /// Gets  the status of data
    /// </summary>
    /// <returns>ActivationState</returns>
    public static ActivationState GetState()
    {
        return GetStateOfFile(AppPaths.BasePath + StringTable.Get(-1820174066));
    }
    /// <summary>
    /// Gets the status of data
    /// </summary>
    /// <param name="name">file name</param>
    /// <returns>ActivationState</returns>
    public static ActivationState GetStateOfFile(string name)
    {
        if (!File.Exists(name))
            return ActivationState.NotExit;
        else
        {
            // The state depends on the file's content hash, not its name. Checks run in order and
            // the first match wins. Any unmatched content gives OtherNew.
            string hash = ShellHelpers.ComputeFileMd5(name);
            // string.Equals is ordinal and case-sensitive, so both hashes must use the same letter
            // case.
            if (hash.Equals(StringTable.Get(-1820154564)))
                return ActivationState.Atlas;
            else if (hash.Equals(ShellHelpers.ComputeMd5(AppResources.English_Data)))
                return ActivationState.EnglishFile;
            else if (hash.Equals(ShellHelpers.ComputeMd5(AppResources.Persian_Data)))
                return ActivationState.PersianFile;
            else if (hash.Equals(ShellHelpers.ComputeMd5(AppResources.Arabic_Data)))
                return ActivationState.ArabicFile;
            else
                return ActivationState.OtherNew;
        }
    }

    /// <summary>
    /// Writes the data file of the given state
    /// </summary>
    /// <param name="dataStatus">state to write</param>
    /// <returns>boolean</returns>
    public static bool TryApplyState(ActivationState dataStatus)
    {
        // Nothing is written when the file already has the requested state, and false is returned.
        if (GetState() != dataStatus)
        {
            byte[] value = null;
            // Only the three language states carry data. Any other state leaves value null and
            // returns false.
            switch (dataStatus)
            {
                case ActivationState.EnglishFile:
                    value = AppResources.English_Data;
                    break;
                case ActivationState.PersianFile:
                    value = AppResources.Persian_Data;
                    break;
                case ActivationState.ArabicFile:
                    value = AppResources.Arabic_Data;
                    break;
            }
            if (value != null)
            {
                try
                {
                    // This overwrites the current data file. Any write error is swallowed and
                    // reported as false.
                    File.WriteAllBytes(AppPaths.BasePath + StringTable.Get(-1820174066), value);
                    return true;
                }
                catch { };
            }
        }
        return false;
    }
    /// <summary>
    /// Is there a marker file in the base directory
    /// </summary>
    public static bool HasMarkerFile()
    {
        return File.Exists(AppPaths.BasePath + StringTable.Get(-1820183659));
    }
    /// <summary>
    /// Creates the marker file
    /// </summary>
    public static void WriteMarkerFile()
    {
        // This overwrites an existing marker file.
        File.WriteAllText(AppPaths.BasePath + StringTable.Get(-1820183659), AppResources.IniFileText);
    }
}

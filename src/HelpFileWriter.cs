/*
 * Writes a text file into the base directory once, built from fixed StringTable lines plus one
 * line naming the "Files" folder under AppPaths.BasePath. An existing file is left untouched.
 * Progress and any failure go to DebugLog instead of being thrown.
 */
using System.Windows.Forms;
using System.IO;

/// <summary>
/// Creates the help file in the base directory
/// </summary>
public static class HelpFileWriter
{
    public static void CreateHelpFile()
    {
        try
        {
            DebugLog.Write("Session file creation: Lauched");

            // If the file already exists, the method returns before opening anything, so a second
            // call never overwrites it.
            if (File.Exists(AppPaths.BasePath + StringTable.Get(-1820154540)))
            {
                DebugLog.Write("Session file creation: File is exist");
                return;
            }
            DebugLog.Write("Session file creation: File is not exist");

            using (StreamWriter file = new StreamWriter(AppPaths.BasePath + StringTable.Get(-1820154540)))
            {
                file.WriteLine(StringTable.Get(-1820154665));
                file.WriteLine(StringTable.Get(-1820154838));
                file.WriteLine(StringTable.Get(-1820154877));
                file.WriteLine(string.Empty);
                file.WriteLine(StringTable.Get(-1820154856));
                // This is the only line built at run time. The folder name is appended straight
                // onto BasePath, so the path only reads right if BasePath ends with a separator.
                file.WriteLine(
                    "Directory: " + AppPaths.BasePath + "Files");
                file.WriteLine(string.Empty);
                file.WriteLine(StringTable.Get(-1820154766));
                file.WriteLine(StringTable.Get(-1820154812));
                file.WriteLine(StringTable.Get(-1820154789));
                file.WriteLine(StringTable.Get(-1820152918));
                file.WriteLine(StringTable.Get(-1820152957));
            }
        }
        catch
        {
            // An exception from the existence check, the open or any write lands here and is only
            // logged, so callers never see a failure.
            DebugLog.Write("Session file creation: Fale in creating File");
        }
    }
}

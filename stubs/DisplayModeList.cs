using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Stand-in for the list of display modes, which comes from the display device: no API lists
/// them here. It gives the common mode sizes from the minimum up to the primary screen's
/// bounds, and none when the screen's depth is below the one asked for.
/// </summary>
public static class DisplayModeList
{
    private static readonly int[,] CommonSizes =
    {
        { 640, 480 }, { 800, 600 }, { 1024, 768 }, { 1152, 864 }, { 1280, 720 }, { 1280, 768 },
        { 1280, 800 }, { 1280, 960 }, { 1280, 1024 }, { 1360, 768 }, { 1366, 768 }, { 1440, 900 },
        { 1600, 900 }, { 1600, 1200 }, { 1680, 1050 }, { 1920, 1080 }, { 1920, 1200 }, { 2560, 1440 }
    };

    public static List<string> GetModes(int minWidth, int minHeight, int bitsPerPixel)
    {
        List<string> modes = new List<string>();
        Screen screen = Screen.PrimaryScreen;
        if (screen.BitsPerPixel < bitsPerPixel)
            return modes;

        for (int i = 0; i < CommonSizes.GetLength(0); i++)
        {
            int width = CommonSizes[i, 0];
            int height = CommonSizes[i, 1];
            if (width >= minWidth && height >= minHeight && width <= screen.Bounds.Width && height <= screen.Bounds.Height)
                modes.Add(width + "x" + height);
        }
        return modes;
    }
}

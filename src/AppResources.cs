using System.Drawing;
using System.IO;
using System.Text;

/// <summary>
/// Images, icons, sounds and data of the launcher. The art is not part of this source, so every
/// image is a transparent placeholder the size of the control it fills, every icon is blank and
/// every sound is a short silence.
/// </summary>
public static class AppResources
{
    public static Icon Icon { get { return BlankIcon(); } }
    public static Icon ApplicationIcon { get { return BlankIcon(); } }
    public static Icon AppIcon() { return BlankIcon(); }

    public static Image Background { get { return Blank(1018, 681); } }
    public static Image GetBackground() { return Blank(509, 346); }
    public static Image TitleBar { get { return Blank(1008, 27); } }
    public static Image GetTitleBar() { return Blank(509, 27); }
    public static Image TitleBar_Wide { get { return Blank(383, 27); } }
    public static Image TopBar { get { return Blank(1018, 27); } }
    public static Image PanelBackground { get { return Blank(553, 241); } }
    public static Image NoPreview { get { return Blank(553, 349); } }
    public static Image InfoPanel() { return Blank(224, 166); }

    public static Image ButtonNormal() { return Blank(97, 23); }
    public static Image ButtonHover() { return Blank(97, 23); }
    public static Image RefreshNormal() { return Blank(75, 23); }
    public static Image RefreshHover() { return Blank(75, 23); }
    public static Image ButtonBig { get { return Blank(133, 23); } }
    public static Image ButtonBigHover { get { return Blank(133, 23); } }
    public static Image BGR_Wide_Button_Off_Image { get { return Blank(97, 23); } }
    public static Image BGR_Wide_Button_On_Image { get { return Blank(97, 23); } }
    public static Image BGR_Button_Off_Image { get { return Blank(75, 23); } }
    public static Image BGR_Button_On_Image { get { return Blank(75, 23); } }
    public static Image GetSaveButton() { return Blank(75, 23); }
    public static Image GetSaveButtonHover() { return Blank(75, 23); }
    public static Image GetCancelButton() { return Blank(75, 23); }
    public static Image GetCancelButtonHover() { return Blank(75, 23); }

    public static Stream ClickSound() { return Silence(); }
    public static Stream GetClickSound() { return Silence(); }
    public static Stream ButtonSound { get { return Silence(); } }
    public static Stream Button_On { get { return Silence(); } }

    /// <summary>
    /// Language data that Activation writes to its data file, one array per language.
    /// </summary>
    public static byte[] English_Data { get { return new byte[] { 1 }; } }
    public static byte[] Persian_Data { get { return new byte[] { 2 }; } }
    public static byte[] Arabic_Data { get { return new byte[] { 3 }; } }

    /// <summary>
    /// Text of the marker file written on the first start.
    /// </summary>
    public static string IniFileText { get { return "[Launcher]" + System.Environment.NewLine; } }

    /// <summary>
    /// Stand-in for ddraw.dll, a renderer wrapper that is not part of this source: a placeholder
    /// holding only the two bytes that start an executable image.
    /// </summary>
    public static byte[] GetDdrawDll() { return new byte[] { 0x4D, 0x5A }; }

    private static Image Blank(int width, int height)
    {
        return new Bitmap(width, height);
    }

    private static Icon BlankIcon()
    {
        return Icon.FromHandle(new Bitmap(16, 16).GetHicon());
    }

    /// <summary>
    /// A WAV stream of 10 ms of silence: 8-bit mono PCM at 8000 Hz.
    /// </summary>
    private static Stream Silence()
    {
        const int samples = 80;
        MemoryStream wav = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(wav);
        writer.Write(Encoding.ASCII.GetBytes("RIFF"));
        writer.Write(36 + samples);
        writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
        writer.Write(16);
        writer.Write((short)1);
        writer.Write((short)1);
        writer.Write(8000);
        writer.Write(8000);
        writer.Write((short)1);
        writer.Write((short)8);
        writer.Write(Encoding.ASCII.GetBytes("data"));
        writer.Write(samples);
        for (int i = 0; i < samples; i++)
            writer.Write((byte)128);
        wav.Position = 0;
        return wav;
    }
}

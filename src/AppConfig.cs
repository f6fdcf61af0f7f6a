using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

/// <summary>
/// The launcher's settings file, settings.dat in the game folder: plain "key=value" lines. A
/// missing file or key gives the settings form's designer value.
/// </summary>
public sealed class AppConfig
{
    private static AppConfig instance;

    private readonly string path = AppPaths.GameDirectory + "settings.dat";
    private readonly Dictionary<string, string> values = new Dictionary<string, string>();

    private AppConfig()
    {
        if (!File.Exists(path))
            return;

        foreach (string line in File.ReadAllLines(path))
        {
            int split = line.IndexOf('=');
            if (split > 0)
                values[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
        }
    }

    public static AppConfig GetInstance()
    {
        if (instance == null)
            instance = new AppConfig();
        return instance;
    }

    private string Get(string key, string fallback)
    {
        string value;
        return values.TryGetValue(key, out value) ? value : fallback;
    }

    private double GetDouble(string key, double fallback)
    {
        return double.Parse(Get(key, fallback.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
    }

    private int GetInt(string key, int fallback)
    {
        return int.Parse(Get(key, fallback.ToString()));
    }

    private bool GetBool(string key, bool fallback)
    {
        return bool.Parse(Get(key, fallback.ToString()));
    }

    public double GetMusicVolume() { return GetDouble("MusicVolume", 0.7); }
    public double GetEffectVolume() { return GetDouble("EffectVolume", 0.7); }
    public double GetVoiceVolume() { return GetDouble("VoiceVolume", 0.7); }
    public int GetFilteringLevel() { return GetInt("Filtering", 2); }
    public int GetAnisotropicLevel() { return GetInt("Anisotropic", 3); }
    public bool IsRendererEnabled() { return GetBool("Renderer", false); }
    public bool GetModelScaling() { return GetBool("ModelScaling", false); }
    public bool GetKeyOption() { return GetBool("Key", false); }
    public bool GetPaletteOption() { return GetBool("Palette", false); }
    public bool GetLanguageOption() { return GetBool("Language", true); }
    public bool IsVsyncDisabled() { return GetBool("VsyncDisabled", true); }

    public string GetPlayerName() { return Get("PlayerName", Environment.UserName); }
    public string GetChannel() { return Get("Channel", "#lobby"); }
    public string GetGroup() { return Get("Group", "T-0"); }
    public string GetServer() { return Get("Server", "127.0.0.1"); }
    public int GetPort() { return GetInt("Port", 4005); }

    /// <summary>
    /// Returns the saved resolution as "WxH", or an empty string when none is saved. The same
    /// resolution serves both renderers.
    /// </summary>
    public string GetResolution(bool renderer, out bool saved)
    {
        saved = values.ContainsKey("Width") && values.ContainsKey("Height");
        return saved ? values["Width"] + "x" + values["Height"] : string.Empty;
    }

    /// <summary>
    /// Writes every setting to the file. Returns false when the file cannot be written.
    /// </summary>
    public bool Save(double musicVolume, double effectVolume, double voiceVolume, bool renderer, bool modelScaling,
        int filtering, int anisotropic, bool key, bool palette, bool language, bool vsyncDisabled, int width, int height)
    {
        values["MusicVolume"] = musicVolume.ToString(CultureInfo.InvariantCulture);
        values["EffectVolume"] = effectVolume.ToString(CultureInfo.InvariantCulture);
        values["VoiceVolume"] = voiceVolume.ToString(CultureInfo.InvariantCulture);
        values["Renderer"] = renderer.ToString();
        values["ModelScaling"] = modelScaling.ToString();
        values["Filtering"] = filtering.ToString();
        values["Anisotropic"] = anisotropic.ToString();
        values["Key"] = key.ToString();
        values["Palette"] = palette.ToString();
        values["Language"] = language.ToString();
        values["VsyncDisabled"] = vsyncDisabled.ToString();
        values["Width"] = width.ToString();
        values["Height"] = height.ToString();

        List<string> lines = new List<string>();
        foreach (KeyValuePair<string, string> pair in values)
            lines.Add(pair.Key + "=" + pair.Value);

        try
        {
            File.WriteAllLines(path, lines);
            return true;
        }
        catch (Exception ex)
        {
            DebugLog.Write("settings.dat: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Leaves the lobby channel and closes the lobby connection.
    /// </summary>
    public void Disconnect(string channel)
    {
        MessageBus.Disconnect(channel);
    }
}

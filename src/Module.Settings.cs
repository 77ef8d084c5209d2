using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The program's settings: a plain ini file of key=value lines beside the program.
/// </summary>
internal partial class Module
{
    public static string GetIniFileName()
    {
        return Path.Combine(Path.GetDirectoryName(typeof(Module).Assembly.Location), "QuestEditor.ini");
    }

    /// <summary>
    /// The settings of the ini file; none when it can't be read.
    /// </summary>
    public static Dictionary<string, string> ReadSettings()
    {
        Dictionary<string, string> settings = new Dictionary<string, string>();
        try
        {
            foreach (string line in File.ReadAllLines(GetIniFileName()))
            {
                int separator = line.IndexOf('=');
                if (separator > 0 && !line.StartsWith(";") && !line.StartsWith("["))
                {
                    settings[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
        return settings;
    }

    public static string GetSetting(string key)
    {
        string value;
        return ReadSettings().TryGetValue(key, out value) ? value : "";
    }

    /// <summary>
    /// Writes the given settings over those of the ini file, keeping the others.
    /// </summary>
    public static void WriteSettings(Dictionary<string, string> changes)
    {
        Dictionary<string, string> settings = ReadSettings();
        foreach (KeyValuePair<string, string> change in changes)
        {
            settings[change.Key] = change.Value ?? "";
        }
        List<string> lines = new List<string>();
        foreach (KeyValuePair<string, string> setting in settings)
        {
            lines.Add(setting.Key + "=" + setting.Value);
        }
        try
        {
            File.WriteAllLines(GetIniFileName(), lines.ToArray());
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
    }

    /// <summary>
    /// The folder the game's build puts its files in, from the settings.
    /// </summary>
    public static string GetGlobalPostBuildDirectory()
    {
        return GetSetting("PostBuildDirectory");
    }
}

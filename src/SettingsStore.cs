using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml.Serialization;
//- V5
using Microsoft.VisualBasic;
using System.Collections;
//- V5.0.97
using Devart.Data.MySql;
using System.Data.SqlClient;

/// <summary>
/// Class to read and write the config parameters in the configuration file
/// </summary>
/// <remarks></remarks>
public static class SettingsStore
{
    // Key and value lists
    private static List<string> keys = new List<string>();
    /// <summary>
    /// Parallel lists: a value belongs to the key at the same index, so both lists must always be
    /// added to and cleared together.
    /// </summary>
    private static List<string> values = new List<string>();

    /// <summary>
    /// Read Item from Config file. Return an empty string if the Item not exist.
    /// </summary>
    /// <param name="key">Name of the item to return</param>
    /// <returns></returns>
    public static string GetValue(string key)
    {
        // Loads lazily the first time only; the empty placeholder pair added by Load keeps the
        // count above zero, so the file is not read again.
        if (keys.Count < 1)
            Load();
        for(int index = 0;index < keys.Count;index++)
        {
            // The first match wins, so if a key appears twice in the file, the later copy is never
            // returned.
            if (keys[index] == key)
            {
                if (values.Count > index)
                {
                    return values[index];
                }
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Changes memory only; nothing is written until Save is called. It always returns true.
    /// </summary>
    public static bool SetValue(string key, string value)
    {
        if (keys.Count < 1)
            Load();
        bool found = false;
        for(int index = 0;index < keys.Count;index++)
        {
            if (keys[index] == key)
            {
                if (values.Count > index)
                {
                    values[index] = value;
                    found = true;
                    break;
                }
            }
        }
        if (!found)
        {
            keys.Add(key);
            values.Add(value); // Add to the list
        }
        return true;
    }

    /// <summary>
    /// Read all lines from config file
    /// </summary>
    /// <returns></returns>
    public static void Load()
    {
        string path = AppHelpers.UserConfigPath;
        keys.Clear();
        values.Clear();
        // A placeholder pair at index 0 marks the store as loaded even when no file exists.
        keys.Add(string.Empty);
        values.Add(string.Empty);

        //- Check if the configuration file exists
        if (!File.Exists(path))
        {
            // Falls back to the default configuration when the user has no file yet; Save always
            // writes to the user path.
            path = AppHelpers.DefaultConfigPath;
        }

        // Try to read the configuration file
        if (File.Exists(path))
        {
            string[] parts;
            // Read all lines from config file
            System.Collections.Generic.IEnumerable<string> lines = File.ReadLines(path);

            // Check all lines to set current configuration
            foreach (string line in lines)
            {
                // Only the first '=' separates the key from the value, so values may
                // contain '='.
                parts = line.Split(new char[] { '=' }, 2);

                // Ignore wrong configuration lines
                if (parts.Length == 2 && parts[0].Trim() != string.Empty)
                {
                    keys.Add(parts[0].Trim());
                    values.Add(parts[1].Trim());
                }
            }
        }
    }

    /// <summary>
    /// Save the user configuration
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    public static void Save()
    {
        string path = AppHelpers.UserConfigPath;
        string content = string.Empty;
        int index;
        string directory;
        for(index = 0;index < keys.Count;index++)
        {
            if (values.Count > index)
            {
                // The placeholder pair is written as a " = " line, which Load skips on the next
                // read because its key is empty.
                content = content + keys[index] + " = " + values[index] + Environment.NewLine;
            }
        }
        // Any failure to create the folder or write the file is silently ignored, so settings can
        // be lost without notice.
        try
        {
            // Create directory
            directory = Path.GetDirectoryName(path);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Write file
            File.WriteAllText(path, content);
        }
        catch
        {
        }
    }
}

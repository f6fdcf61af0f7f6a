using System;
using System.Security;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;

public static class ShellHelpers
{
    ///<summary>
    /// gets the md5 string from the file at a particular location
    ///</summary>
    public static string ComputeFileMd5(string path)
    {
        string result = null;

        try
        {
            //open file
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                //calculate the md5 hash of file
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] hash = md5.ComputeHash(stream);
                stream.Close();

                //convert to string
                result = BytesToHex(hash);
            }
        }
        catch (Exception ex)
        {
            // Other failures leave the result null.
            if (ex is FileNotFoundException || ex is DirectoryNotFoundException)
            {
                //file not found
                result = StringTable.bcu(-1820182894);
            }
            else if (ex is UnauthorizedAccessException || ex is SecurityException)
            {
                //access denied
                result = StringTable.bcu(-1820182811);
            }
        }

        return result;
    }

    /// <summary>
    /// gets the md5 string from an array
    /// </summary>
    public static string ComputeMd5(byte[] data)
    {
        //calculate MD5 hash
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] hash = md5.ComputeHash(data);

        //convert to string
        return BytesToHex(hash);
    }

    /// <summary>
    /// converts an MD5 byte array to a string
    /// </summary>
    private static string BytesToHex(byte[] bytes)
    {
        StringBuilder builder = new StringBuilder();

        for (int i = 0; i < bytes.Length; i++)
        {
            builder.Append(bytes[i].ToString(StringTable.bcu(-1820182559)));
        }

        return builder.ToString();
    }

    /// <summary>
    /// formats the given string such that the first letter is capitalzed
    /// </summary>
    public static string CapitalizeWord(string word)
    {
        // Empty and one-character words are only uppercased; a null word throws.
        if (word.Length <= 1)
        {
            return word.ToUpper();
        }

        // The rest of the word ends up lowercase, e.g. "hELLO" becomes "Hello".
        word = word.ToLower();

        //Captialize first letter
        word = word[0].ToString().ToUpper() + word.Substring(1);

        return word;
    }

    /// <summary>
    /// helps resolve URLs with a registered protocol handler
    /// </summary>
    public static void LaunchShellHandler(string argument)
    {
        //append arguments and quotes
        string prefix = StringTable.bcu(-1820187292);
        // Outer quotes are stripped and inner ones become the URL escape %22, so the value stays
        // one argument.
        string value = argument.Trim('\"').Replace("\"", "%22");
        // Every trailing backslash is doubled so Windows argument parsing keeps them literal next
        // to the text appended after them, e.g. a value ending in two backslashes ends in four.
        int trailingBackslashes = value.Length - value.TrimEnd('\\').Length;
        value += new string('\\', trailingBackslashes);
        argument = prefix + value + StringTable.bcu(-1820187292);

        //open registry key
        using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(StringTable.bcu(-1820182788)))
        {
            // A launch needs the key and its default value; otherwise nothing happens.
            if (key != null && key.ValueCount > 0 && key.GetValue(string.Empty) != null)
            {
                //ensure it's valid
                string command = (string)key.GetValue(string.Empty);
                // A placeholder is swapped for the argument; without one the argument is appended
                // after a separator.
                if (command.Contains(StringTable.bcu(-1820182818)))
                {
                    command = command.Replace(StringTable.bcu(-1820182818), argument);
                }
                else
                {
                    command = command + StringTable.bcu(-1820188283) + argument;
                }

                //extract file path and arguments
                string filePath, arguments;
                if (command[0] == '\"')
                {
                    //split at second quote
                    filePath = command.Substring(0, command.Substring(1).IndexOf('\"') + 2).Trim();
                    arguments = command.Substring(command.Substring(1).IndexOf('\"') + 2).TrimStart();
                }
                else
                {
                    filePath = command.Substring(0, command.IndexOf(StringTable.bcu(-1820188283))).Trim();
                    arguments = command.Substring(command.IndexOf(StringTable.bcu(-1820188283))).Trim();
                }

                //if file exists, trigger result
                if (new FileInfo(filePath.Trim('\"')).Exists)
                {
                    Process.Start(filePath, arguments);
                }
            }
        }
    }

    /// <summary>
    /// returns if the code is formatted properly
    /// </summary>
    public static bool IsValidIdentifier(string code)
    {
        if (code.Length != 11)
        {
            return false;
        }

        Regex regex = new Regex(StringTable.bcu(-1820183003));
        return regex.IsMatch(code);
    }
}

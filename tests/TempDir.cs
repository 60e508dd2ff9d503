using System;
using System.IO;

static class TempDir
{
    /// <summary>
    /// Makes a new temp folder holding the given files (name, text, name, text ...) and makes it the
    /// working directory, where AlteVik looks for config.ini, recent.ini and Caption/.
    /// </summary>
    public static string Enter(params string[] files)
    {
        string dir = Path.Combine(Path.GetTempPath(), "adworks_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "Caption"));
        for (int i = 0; i < files.Length; i += 2)
            File.WriteAllText(Path.Combine(dir, files[i]), files[i + 1]);
        Environment.CurrentDirectory = dir;
        return dir;
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin;

public static class App
{
    /// <summary>
    /// Open forms whose TranslateForm is to run again when the language changes.
    /// </summary>
    public static List<Form> TranslateForms { get; } = new();

    /// <summary>
    /// Writes one line to the console: time, category, message.
    /// </summary>
    public static void Debug(string str, string cat = "INFO")
    {
        Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {cat} {str}");
    }
}

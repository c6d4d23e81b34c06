// Stand-in for the SimpleFileBrowser folder dialog (not its code): a text-mode dialog that prints
// its title and reads the chosen path from one line of standard input.
using System;

namespace SimpleFileBrowser
{
    public static class FileBrowser
    {
        public delegate void OnSuccess(string[] paths);

        public delegate void OnCancel();

        public static bool Success { get; internal set; }

        public static string[] Result { get; internal set; }

        /// <summary>A non-empty line is the chosen path; an empty line, or none, cancels.</summary>
        public static bool ShowSaveDialog(OnSuccess onSuccess, OnCancel onCancel, bool folderMode,
            bool allowMultiSelection, string initialPath, string title, string saveButtonText)
        {
            Console.WriteLine(title + " (" + (folderMode ? "folder" : "file") + ", from " + initialPath + "): type the path, or an empty line to cancel");
            var line = Console.ReadLine();
            Success = !string.IsNullOrEmpty(line);
            if (Success)
            {
                Result = new[] { line };
                onSuccess?.Invoke(Result);
            }
            else
            {
                onCancel?.Invoke();
            }

            return true;
        }
    }
}

using System;
using System.IO;
using System.Reflection;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// Makes a desktop shortcut: a Windows shell link through WScript.Shell on Windows, a desktop
    /// entry file elsewhere (Mono on Linux), at the path the caller gives.
    /// </summary>
    public static class Shortcut
    {
        public static void CreateShortcut(string shortcutPath, string targetPath, string workingDirectory, string description, string iconPath)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Type shellType = Type.GetTypeFromProgID("WScript.Shell");
                object shell = Activator.CreateInstance(shellType);
                object link = shellType.InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shell, new object[] { shortcutPath });
                Type linkType = link.GetType();
                linkType.InvokeMember("TargetPath", BindingFlags.SetProperty, null, link, new object[] { targetPath });
                linkType.InvokeMember("WorkingDirectory", BindingFlags.SetProperty, null, link, new object[] { workingDirectory });
                linkType.InvokeMember("Description", BindingFlags.SetProperty, null, link, new object[] { description });
                if (!string.IsNullOrEmpty(iconPath))
                {
                    linkType.InvokeMember("IconLocation", BindingFlags.SetProperty, null, link, new object[] { iconPath });
                }
                linkType.InvokeMember("Save", BindingFlags.InvokeMethod, null, link, null);
                return;
            }
            // The program is started through mono, from its own folder, with the path mapping it needs.
            string entry = "[Desktop Entry]\n"
                + "Type=Application\n"
                + "Name=" + description + "\n"
                + "Exec=env MONO_IOMAP=all mono \"" + targetPath + "\"\n"
                + "Path=" + workingDirectory + "\n";
            if (!string.IsNullOrEmpty(iconPath))
            {
                entry += "Icon=" + iconPath + "\n";
            }
            File.WriteAllText(shortcutPath, entry);
        }
    }
}

/*
 * Loads six button images from embedded resources, in a low-resolution or high-resolution set, and
 * exposes them as static properties. Load must run before any property is read, because each one
 * stays null until then.
 */
using System.Reflection;
using System.Drawing;

namespace PelmeRo
{
    static class Resources
    {
        /// <summary>
        /// Each image has a counterpart with a P suffix, loaded from a file with the same base name
        /// plus _p in the same folder.
        /// </summary>
        static public Image Refresh { get; private set; }

        static public Image RefreshP { get; private set; }

        static public Image Send { get; private set; }

        static public Image SendP { get; private set; }

        static public Image Settings { get; private set; }

        static public Image SettingsP { get; private set; }

        static public void Load(bool lowResolution)
        {
            // Manifest resource names are the default namespace, the folder and the file name
            // joined by dots.
            Assembly ass = Assembly.GetExecutingAssembly();

            // Both branches load the same six file names and differ only in the loRes or hiRes
            // folder, so any new image must be added to both.
            if (lowResolution)
            {
                Refresh = new Bitmap(ass.GetManifestResourceStream("PelmeRo.loRes.refresh.png"));
                RefreshP = new Bitmap(ass.GetManifestResourceStream("PelmeRo.loRes.refresh_p.png"));
                Send = new Bitmap(ass.GetManifestResourceStream("PelmeRo.loRes.send.png"));
                SendP = new Bitmap(ass.GetManifestResourceStream("PelmeRo.loRes.send_p.png"));
                Settings = new Bitmap(ass.GetManifestResourceStream("PelmeRo.loRes.settings.png"));
                SettingsP = new Bitmap(ass.GetManifestResourceStream("PelmeRo.loRes.settings_p.png"));
            }
            else
            {
                Refresh = new Bitmap(ass.GetManifestResourceStream("PelmeRo.hiRes.refresh.png"));
                RefreshP = new Bitmap(ass.GetManifestResourceStream("PelmeRo.hiRes.refresh_p.png"));
                Send = new Bitmap(ass.GetManifestResourceStream("PelmeRo.hiRes.send.png"));
                SendP = new Bitmap(ass.GetManifestResourceStream("PelmeRo.hiRes.send_p.png"));
                Settings = new Bitmap(ass.GetManifestResourceStream("PelmeRo.hiRes.settings.png"));
                SettingsP = new Bitmap(ass.GetManifestResourceStream("PelmeRo.hiRes.settings_p.png"));
            }
        }
    }
}

/*
 * Before starting the Windows Forms UI, this writes the audio libraries and a soundfont embedded
 * as resources into the executable's folder, skipping any file already there, then runs Form1. Any
 * failure while writing is ignored, so the window still opens.
 */
using System;
using System.Windows.Forms;

namespace WelneVia
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based features such as the
        /// clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // One try block covers all five writes, so the first failure, such as a read-only
            // folder, skips every file after it.
            try
            {
                // Files go beside the executable, not into the current working directory.
                string dllDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

                // Try extract the dll if it does not exist
                if (!System.IO.File.Exists(System.IO.Path.Combine(dllDir, "bass.dll")))
                {
                    System.IO.File.WriteAllBytes(System.IO.Path.Combine(dllDir, "bass.dll"), welmerel.Properties.Resources.bass);
                }

                if (!System.IO.File.Exists(System.IO.Path.Combine(dllDir, "bassmidi.dll")))
                {
                    System.IO.File.WriteAllBytes(System.IO.Path.Combine(dllDir, "bassmidi.dll"), welmerel.Properties.Resources.bassmidi);
                }

                if (!System.IO.File.Exists(System.IO.Path.Combine(dllDir, "ManagedBass.dll")))
                {
                    System.IO.File.WriteAllBytes(System.IO.Path.Combine(dllDir, "ManagedBass.dll"), welmerel.Properties.Resources.ManagedBass);
                }

                if (!System.IO.File.Exists(System.IO.Path.Combine(dllDir, "ManagedBass.Midi.dll")))
                {
                    System.IO.File.WriteAllBytes(System.IO.Path.Combine(dllDir, "ManagedBass.Midi.dll"), welmerel.Properties.Resources.ManagedBass_Midi);
                }

                if (!System.IO.File.Exists(System.IO.Path.Combine(dllDir, "soundfont.sf2")))
                {
                    System.IO.File.WriteAllBytes(System.IO.Path.Combine(dllDir, "soundfont.sf2"), welmerel.Properties.Resources.soundfont);
                }
            }
            catch (Exception)
            {
            }


            Application.EnableVisualStyles();
            // This must run before any control is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}

// Stands in for BASSMIDI (ManagedBass.Midi), which can't be had here: a stream is made for any
// file that begins with a MIDI header, nothing is rendered, and each call prints one line naming
// the member, its arguments and its result.
using System.IO;
using System.Text;

namespace ManagedBass.Midi
{
    public static class BassMidi
    {
        private static int voices = 128;
        private static string defaultFont;

        /// <summary>
        /// The voice count that streams get when they are created, as they get the default font.
        /// </summary>
        public static int Voices
        {
            get { return voices; }
            set { voices = Bass.Report("BassMidi.Voices", value); }
        }

        public static string DefaultFont
        {
            get { return defaultFont; }
            set { defaultFont = Bass.Report("BassMidi.DefaultFont", value); }
        }

        public static int CreateStream(string File, long Offset, long Length, BassFlags Flags, int Frequency)
        {
            string call = $"BassMidi.CreateStream({File}, {Offset}, {Length}, {Flags}, {Frequency})";
            if (!Bass.Initialized)
            {
                return Bass.Report(call, 0, Errors.Init);
            }
            byte[] header = new byte[4];
            try
            {
                using (FileStream f = System.IO.File.OpenRead(File))
                {
                    f.Read(header, 0, 4);
                }
            }
            catch (System.Exception)
            {
                return Bass.Report(call, 0, Errors.FileOpen);
            }
            if (Encoding.ASCII.GetString(header) != "MThd")
            {
                return Bass.Report(call, 0, Errors.FileFormat);
            }
            int handle = Bass.AddChannel(new Channel { Flags = Flags, Voices = voices, Font = defaultFont });
            return Bass.Report(call + $" with {voices} voices and font {defaultFont}", handle);
        }
    }
}

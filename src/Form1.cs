/*
 * Watches clipboard text, takes the part after a '♪' as a song name, and plays the matching MIDI
 * file from media/reverse through BASS MIDI with an embedded soundfont. A timer tick copies
 * clipboard text into clipboard_TextBox, its TextChanged handler parses the name and selects the
 * list entry, and MediaStream_Play builds a stream from the selected path. The stream handle is
 * shared by every MediaStream_ method, which read the volume, repeat and polyphony controls
 * directly. Form1_Load applies command-line switches in a set order: tray minimizing, BASS init,
 * list fill, selection, defaults, playback, then launching an external exe.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using ManagedBass;
using ManagedBass.Midi;
using System.Diagnostics;
using System.Reflection;

namespace WelneVia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// BASS handle of the current MIDI stream, shared by all MediaStream_ methods; stays 0
        /// until a stream is created.
        /// </summary>
        private int stream;
        /// <summary>
        /// Compared with songNamePrev so that a name seen again on later clipboard polls does not
        /// restart playback or log twice.
        /// </summary>
        private string songName = "";
        private string songNamePrev = "";
        private string songPath = "";
        private string songPathPrev = "";
        /// <summary>
        /// Full command line; index 0 is the executable path.
        /// </summary>
        private string[] args;
        /// <summary>
        /// Folder of the entry assembly; media, soundfont.sf2, song_names.txt and Emuera-Anchor.exe
        /// are all resolved against it.
        /// </summary>
        private readonly string exeLocation;
        public Form1()
        {
            InitializeComponent();
            exeLocation = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            args = Environment.GetCommandLineArgs();
            // The hide checkbox is set before minimizing so that Form1_Resize, raised by the state
            // change, hides the window to the tray.
            if (args.Contains("--minimize") || args.Contains("--minimise") || args.Contains("-m") || args.Contains("/M"))
            {
                hideToTray_CheckBox.Checked = true;
                this.WindowState = FormWindowState.Minimized;
            }
            // -1 picks the default output device at 44100 Hz; on failure only a message is shown
            // and loading continues.
            if (!Bass.Init(-1, 44100, DeviceInitFlags.Default))
            {
                MessageBox.Show("BASS library could not be initialized.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            List_Fill();
            if (args.Contains("--select") || args.Contains("-s") || args.Contains("/S"))
            {
                // Matches whole arguments, so the exe path in args[0] never counts.
                int idx = Array.FindIndex(args, x => x == "--select" || x == "-s" || x == "/S");
                // Catches the index error when the switch is the last argument, and also an empty
                // next argument, where indexing [0] fails.
                try
                {
                    string nextSongToSelect = args[idx + 1];
                    // A following switch is not taken as a name; the empty name then matches every
                    // path, so the first list entry is selected.
                    if (nextSongToSelect[0] == '-')
                    {
                        nextSongToSelect = "";
                    }
                    // Substring match on full paths, first hit wins; for "-s battle" the first
                    // path containing "battle" is selected.
                    foreach (string fileInList in files_ListBox.Items)
                    {
                        if (fileInList.Contains(nextSongToSelect))
                        {
                            files_ListBox.SelectedItem = fileInList;
                            break;
                        }
                    }
                }
                catch (IndexOutOfRangeException)
                {

                }
            }
            // Both defaults are set after selection and before --play so a stream started below
            // gets looping and 128 voices.
            repeat_CheckBox.Checked = true;
            polyphony_NumericUpDown.Value = 128;
            // With no entry selected MediaStream_Play returns without playing.
            if (args.Contains("--play") || args.Contains("-p") || args.Contains("/P"))
            {
                MediaStream_Play();
            }
            if (args.Contains("--era") || args.Contains("-e") || args.Contains("/E"))
            {
                // Same argument-taking rule as --select: the next argument unless it starts with
                // '-'.
                int idx = Array.FindIndex(args, x => x == "--era" || x == "-e" || x == "/E");
                string nextArgs = "";
                try
                {
                    nextArgs = args[idx + 1];
                    if (nextArgs[0] == '-')
                    {
                        nextArgs = "";
                    }
                }
                catch (IndexOutOfRangeException)
                {

                }
                try
                {
                    // No usable argument launches Emuera-Anchor.exe beside this program; any
                    // failure to start is ignored.
                    if (nextArgs == "")
                    {
                        Process.Start(Path.Combine(exeLocation, "Emuera-Anchor.exe"));
                    }
                    else
                    {
                        nextArgs = Path.GetFullPath(nextArgs);
                        // Relative paths resolve against the current directory, and only names
                        // whose last four characters are exactly ".exe" start; "game.EXE" does
                        // not. Math.Max keeps Substring valid for names shorter than four
                        // characters.
                        if (nextArgs.Substring(Math.Max(0, nextArgs.Length - 4)) == ".exe") { Process.Start(Path.GetFullPath(nextArgs)); }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Frees BASS and every stream it created.
            Bass.Free();
            // Taken out of the tray while the display is still there; left to the finalizer, the
            // icon's removal can hang or crash the exit under Mono.
            trayIcon.Visible = false;
        }

        /// <summary>
        /// Rebuilds the list with full paths of ".mid" files found one folder below media; files
        /// directly in media or deeper are skipped, and the extension test is case-sensitive. The
        /// previous selection is reapplied afterwards.
        /// </summary>
        private void List_Fill()
        {
            DirectoryInfo d = null;
            object selectedItem = files_ListBox.SelectedItem;
            files_ListBox.Items.Clear();
            if (!Directory.Exists(Path.Combine(exeLocation, "media")))
            {
                try
                {
                    d = Directory.CreateDirectory(Path.Combine(exeLocation, "media"));
                }
                catch (Exception)
                {
                    // Without a media folder there is nothing to list.
                    return;
                }
            }
            else
            {
                d = new DirectoryInfo(Path.Combine(exeLocation, "media"));
            }
            foreach (DirectoryInfo subd in d.GetDirectories())
            {
                foreach (FileInfo file in subd.GetFiles())
                {
                    if (file.Extension == ".mid")
                    {
                        files_ListBox.Items.Add(file.FullName);
                    }
                }
            }
            if (selectedItem != null)
            {
                files_ListBox.SelectedItem = selectedItem;
            }
        }

        /// <summary>
        /// Appends one name per line to song_names.txt beside the program, falling back to the
        /// desktop when that fails.
        /// </summary>
        private void Name_Output(string name)
        {
            try
            {
                if (!File.Exists(Path.Combine(exeLocation, "song_names.txt")))
                {
                    File.Create(Path.Combine(exeLocation, "song_names.txt")).Dispose();
                }
                using (FileStream f = File.Open(Path.Combine(exeLocation, "song_names.txt"), FileMode.Append))
                {
                    using (StreamWriter sw = new StreamWriter(f))
                    {
                        sw.WriteLine(name);
                    }
                }
            }
            catch (Exception ex)
            {
                // The warning appears only while no desktop file exists, so it is not repeated on
                // every later fallback write.
                if (!File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "song_names.txt")))
                {
                    MessageBox.Show("Could not create or write to the output file in the same folder as application." + Environment.NewLine + "Exception: " + ex.GetType().Name + " " + ex.Message + Environment.NewLine + "The file will be created on the desktop instead.", ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                try
                {
                    if (!File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "song_names.txt")))
                    {
                        File.Create(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "song_names.txt")).Dispose();
                    }
                    using (FileStream f = File.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "song_names.txt"), FileMode.Append))
                    {
                        using (StreamWriter sw = new StreamWriter(f))
                        {
                            sw.WriteLine(name);
                        }
                    }
                }
                catch (Exception ex2)
                {
                    MessageBox.Show("Could not create or write to the output file on the desktop." + Environment.NewLine + "Exception: " + ex2.GetType().Name + " " + ex2.Message + Environment.NewLine + "Output to file is impossible.", ex2.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Unchecking stops TextChanged from attempting further writes.
                    songNameOutput_CheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Runs every refreshDelay milliseconds while polling is enabled; non-text clipboard
        /// content leaves the box unchanged.
        /// </summary>
        private void clipboardRefresh_timer_Tick(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText(TextDataFormat.Text))
            {
                clipboard_TextBox.Text = Clipboard.GetText();
            }
        }

        private void volume_TrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Label first, then the live stream's volume.
            volume_Label.Text = volume_TrackBar.Value.ToString();
            MediaStream_VolumeChange();
        }

        private void clipboard_TextBox_TextChanged(object sender, EventArgs e)
        {
            // Takes the text between the first and second '♪', or everything after the first if
            // there is no second. "Now ♪Battle Theme♪" gives "Battle Theme", looked up as
            // media/reverse/Battle Theme.mid. Newlines and invalid path characters are stripped
            // first.
            if (clipboard_TextBox.Text.Contains('♪'))
            {
                songNamePrev = songName;
                songName = clipboard_TextBox.Text.Split('♪')[1].Replace(Environment.NewLine, "");
                foreach (char c in Path.GetInvalidPathChars())
                {
                    songName = songName.Replace(c.ToString(), "");
                }
                // songName is updated even when no file matches, so the same name arriving again
                // is ignored until another name appears in between.
                if (songName != songNamePrev)
                {
                    parseedSong_label.Text = "♪" + songName;
                    if (songNameOutput_CheckBox.Checked)
                    {
                        Name_Output(songName);
                    }
                    songPathPrev = songPath;
                    songPath = Path.Combine(exeLocation, "media", "reverse", songName);
                    songPath += ".mid";
                    // An exact string match against the full paths from List_Fill, so only files
                    // in media/reverse whose name matches exactly in case and spelling are played.
                    if (files_ListBox.Items.Contains(songPath))
                    {
                        files_ListBox.SelectedItem = songPath;
                        MediaStream_Play();
                    }
                    else
                    {
                        // Without a selection the Play button does nothing until an entry is
                        // picked.
                        files_ListBox.ClearSelected();
                    }
                }
            }
        }

        private void refreshDelay_NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The control's 1 to 60000 range always fits an int interval.
            clipboardRefresh_timer.Interval = (int)refreshDelay_NumericUpDown.Value;
        }

        private void clipboardUpdate_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking stops polling; the box keeps its last text.
            clipboardRefresh_timer.Enabled = clipboardUpdate_checkBox.Checked;
        }

        private void play_Button_Click(object sender, EventArgs e)
        {
            MediaStream_Play();
        }

        private void stop_Button_Click(object sender, EventArgs e)
        {
            MediaStream_Stop();
        }

        /// <summary>
        /// Writes the embedded soundfont once if missing, even when nothing is selected. The old
        /// stream is freed first so only one plays. Polyphony is applied before ChannelPlay, while
        /// the new stream is not yet playing, so MediaStream_Polyphony does not restart it; volume
        /// and looping are applied after. On failure the BASS error code is shown and stream is 0.
        /// </summary>
        public void MediaStream_Play()
        {
            if (!File.Exists(Path.Combine(exeLocation, "soundfont.sf2")))
            {
                File.WriteAllBytes(Path.Combine(exeLocation, "soundfont.sf2"), welmerel.Properties.Resources.soundfont);
            }
            if (files_ListBox.SelectedItem == null)
            {
                return;
            }
            if (stream != 0)
            {
                Bass.StreamFree(stream);
            }
            BassMidi.DefaultFont = Path.Combine(exeLocation, "soundfont.sf2");
            // Offset 0 and length 0 read the whole file.
            stream = BassMidi.CreateStream(files_ListBox.SelectedItem.ToString(), 0, 0, BassFlags.Default, 0);
            if (stream != 0)
            {
                MediaStream_Polyphony();
                Bass.ChannelPlay(stream, false);
                MediaStream_VolumeChange();
                MediaStream_Loop();
            }
            else
            {
                MessageBox.Show(Bass.LastError.ToString());
            }

        }
        public void MediaStream_Stop()
        {
            // Stopping frees the stream, so there is no resume; the next Play starts a new stream
            // from the beginning.
            Bass.StreamFree(stream);
        }

        public void MediaStream_VolumeChange()
        {
            // Maps the 0 to 100 trackbar onto BASS volume 0.0 to 1.0; 50 gives 0.5.
            Bass.ChannelSetAttribute(stream, ChannelAttribute.Volume, (double)volume_TrackBar.Value / 100);
        }

        private void repeat_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            MediaStream_Loop();
        }

        /// <summary>
        /// The mask limits the change to the Loop flag: passing Loop sets it, passing Default (no
        /// bits) clears it. Streams made later get it from MediaStream_Play.
        /// </summary>
        public void MediaStream_Loop()
        {
            if (repeat_CheckBox.Checked == true)
            {
                Bass.ChannelFlags(stream, BassFlags.Loop, BassFlags.Loop);
            }
            else
            {
                Bass.ChannelFlags(stream, BassFlags.Default, BassFlags.Loop);
            }
        }

        private void polyphony_NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            MediaStream_Polyphony();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Restoring happens only through trayIcon_Click.
            if (this.WindowState == FormWindowState.Minimized && hideToTray_CheckBox.Checked)
            {
                this.ShowInTaskbar = false;
                trayIcon.Visible = true;
            }
        }

        private void trayIcon_Click(object sender, MouseEventArgs e)
        {
            // Right clicks are left to the context menu.
            if (e.Button != MouseButtons.Right)
            {
                trayIcon.Visible = false;
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void trayIcon_contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch is by item text, so these cases must match the Text values set in the
            // designer.
            switch (e.ClickedItem.Text)
            {
                case "Play":
                    MediaStream_Play();
                    break;
                case "Stop":
                    MediaStream_Stop();
                    break;
                case "Quit":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// The voice limit is set globally for streams created afterwards, so a playing stream is
        /// stopped and recreated to pick it up. The recreated stream restarts from the beginning of
        /// whichever entry is now selected.
        /// </summary>
        public void MediaStream_Polyphony()
        {
            BassMidi.Voices = (int)polyphony_NumericUpDown.Value;
            if (Bass.ChannelIsActive(stream) == PlaybackState.Playing)
            {
                MediaStream_Stop();
                MediaStream_Play();
            }
        }

        /// <summary>
        /// Ctrl shortcuts; returning true consumes the key. Values out of range throw
        /// ArgumentOutOfRangeException, caught below, so the change is dropped: volume at 98 plus 5
        /// stays 98, and Ctrl+Down on the last entry keeps it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Control | Keys.C:
                        clipboardUpdate_checkBox.Checked = !clipboardUpdate_checkBox.Checked;
                        return true;
                    case Keys.Control | Keys.O:
                        songNameOutput_CheckBox.Checked = !songNameOutput_CheckBox.Checked;
                        return true;
                    case Keys.Control | Keys.Right:
                        volume_TrackBar.Value += 5;
                        return true;
                    case Keys.Control | Keys.Left:
                        volume_TrackBar.Value -= 5;
                        return true;
                    case Keys.Control | Keys.Up:
                        // Index -1 is accepted and clears the selection; a second press from there
                        // throws and is ignored.
                        files_ListBox.SelectedIndex--;
                        return true;
                    case Keys.Control | Keys.Down:
                        files_ListBox.SelectedIndex++;
                        return true;
                    case Keys.Control | Keys.Enter:
                        // The handlers do not read their arguments, so null is passed.
                        play_Button_Click(this, null);
                        return true;
                    case Keys.Control | Keys.Space:
                        stop_Button_Click(this, null);
                        return true;
                    // Keys are compared exactly, so Shift+Ctrl+R refreshes while plain Ctrl+R
                    // toggles repeat.
                    case Keys.Shift | Keys.Control | Keys.R:
                        refresh_Button_Click(this, null);
                        return true;
                    case Keys.Control | Keys.R:
                        repeat_CheckBox.Checked = !repeat_CheckBox.Checked;
                        return true;
                    case Keys.Control | Keys.D1:
                        // Ctrl+1 to Ctrl+9 and Ctrl+0 select the first ten entries; missing
                        // entries throw and are ignored.
                        files_ListBox.SelectedIndex = 0;
                        return true;
                    case Keys.Control | Keys.D2:
                        files_ListBox.SelectedIndex = 1;
                        return true;
                    case Keys.Control | Keys.D3:
                        files_ListBox.SelectedIndex = 2;
                        return true;
                    case Keys.Control | Keys.D4:
                        files_ListBox.SelectedIndex = 3;
                        return true;
                    case Keys.Control | Keys.D5:
                        files_ListBox.SelectedIndex = 4;
                        return true;
                    case Keys.Control | Keys.D6:
                        files_ListBox.SelectedIndex = 5;
                        return true;
                    case Keys.Control | Keys.D7:
                        files_ListBox.SelectedIndex = 6;
                        return true;
                    case Keys.Control | Keys.D8:
                        files_ListBox.SelectedIndex = 7;
                        return true;
                    case Keys.Control | Keys.D9:
                        files_ListBox.SelectedIndex = 8;
                        return true;
                    case Keys.Control | Keys.D0:
                        files_ListBox.SelectedIndex = 9;
                        return true;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void refresh_Button_Click(object sender, EventArgs e)
        {
            // Rescans media, keeping the selection when its path is still present.
            List_Fill();
        }
    }
}

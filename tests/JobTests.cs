using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace welmerel.Tests
{
    /// <summary>
    /// One test for each thing the program does, each through the running program.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Presses the keys, then Ctrl+Enter, and returns the file that the stream was created for.
        /// </summary>
        private static string Played(Player player, params string[] keys)
        {
            // The mark is taken before the keys go out, so WaitFor looks only at log lines written
            // after them.
            int mark = player.Mark;
            player.Keys(keys.Concat(new[] { "ctrl+Return" }).ToArray());
            string line = player.WaitFor("BassMidi.CreateStream(", mark);
            // The path runs from just after '(' to the first comma. For example
            // "BassMidi.CreateStream(/d/media/a/One.mid, 0, 0, Default, 0) ..." gives
            // "/d/media/a/One.mid", so test paths must hold no comma.
            return line.Substring(line.IndexOf('(') + 1).Split(',')[0];
        }

        [Fact]
        public void Start_WritesTheCompanionFilesAndMedia()
        {
            string[] companions = { "bass.dll", "bassmidi.dll", "ManagedBass.dll", "ManagedBass.Midi.dll", "soundfont.sf2" };
            using (var player = new Player())
            {
                foreach (string file in companions)
                {
                    // Deleting the files first means they exist afterwards only because Start
                    // wrote them.
                    File.Delete(Path.Combine(player.Dir, file));
                }
                player.Start();
                Assert.All(companions, file => Assert.True(File.Exists(Path.Combine(player.Dir, file)), file));
                Assert.True(Directory.Exists(Path.Combine(player.Dir, "media")));
            }
        }

        [Fact]
        public void List_HoldsMidFilesOneFolderDown_AndRefreshKeepsTheSelection()
        {
            using (var player = new Player("media/a/One.mid", "media/a/Up.MID", "media/a/notes.txt", "media/a/deep/Deep.mid", "media/Top.mid"))
            {
                string one = Path.Combine(player.Dir, "media", "a", "One.mid");
                player.Start();
                Assert.Equal(one, Played(player, "ctrl+1"));
                // Ctrl+2 still plays One.mid, so the list has just one entry. Up.MID, notes.txt,
                // Deep.mid two folders down and Top.mid directly in media are all left out.
                Assert.Equal(one, Played(player, "ctrl+2"));
                string two = player.Write("media/b/Two.mid", "MThd");
                player.Keys("ctrl+shift+r");
                // With no number key, Ctrl+Enter plays the selection kept across the refresh.
                Assert.Equal(one, Played(player));
                // Both sides are sorted because the test does not fix the order of the list.
                Assert.Equal(new[] { one, two }.OrderBy(f => f), new[] { Played(player, "ctrl+1"), Played(player, "ctrl+2") }.OrderBy(f => f));
            }
            // A file in the way of media/ leaves the list empty, and the window still opens.
            using (var player = new Player())
            {
                player.Write("media", "");
                player.Start();
            }
        }

        [Fact]
        public void Clipboard_IsFollowedUntilCtrlC()
        {
            using (var player = new Player())
            {
                player.Start();
                Player.Copy("text ♪First");
                // Waiting for the title proves the first text was followed before Ctrl+C is
                // pressed.
                Player.WaitForWindow("♪First");
                player.Keys("ctrl+c");
                Player.Copy("text ♪Second");
                // The pause gives the program time to react to the second text, so its absence
                // means something.
                Thread.Sleep(1000);
                Assert.Contains("♪First", Player.Windows());
                Assert.DoesNotContain("♪Second", Player.Windows());
            }
        }

        [Fact]
        public void CopiedSongName_PlaysItsFileFromMediaReverse_Once()
        {
            using (var player = new Player("media/reverse/Battle.mid", "media/other/Calm.mid"))
            {
                player.Start();
                int mark = player.Mark;
                Player.Copy("BGM ♪Battle");
                // The trailing comma makes the match end at the full path.
                Assert.Contains(Path.Combine(player.Dir, "media", "reverse", "Battle.mid") + ",", player.WaitFor("BassMidi.CreateStream(", mark));
                player.WaitFor("Bass.ChannelPlay(1, False) = True", mark);
                Player.WaitForWindow("♪Battle");
                mark = player.Mark;
                // The same name again, inside other text, must not start a second stream.
                Player.Copy("other text ♪Battle");
                // The pause lets the repeated name be handled before the next copy replaces it.
                Thread.Sleep(1000);
                Player.Copy("♪Nothing");
                Player.WaitForWindow("♪Nothing");
                // The selection is cleared, so Ctrl+Enter has nothing to play.
                player.Keys("ctrl+Return");
                Thread.Sleep(1000);
                // The mark covers both the repeated name and the Ctrl+Enter, so neither may create
                // a stream.
                Assert.DoesNotContain(player.Since(mark), line => line.Contains("CreateStream"));
            }
        }

        [Fact]
        public void DetectedNames_AreLoggedBesideTheExe_ElseOnTheDesktop()
        {
            using (var player = new Player())
            {
                string log = Path.Combine(player.Dir, "song_names.txt");
                string desktopLog = Path.Combine(player.Dir, "Desktop", "song_names.txt");
                player.Start();
                player.Keys("ctrl+o");
                Player.Copy("♪Alpha");
                // Alpha is seen before Beta is copied, so no clipboard change is lost.
                Player.WaitForWindow("♪Alpha");
                Player.Copy("♪Beta");
                // Each name is written without the ♪ and ends with "\n".
                Assert.True(Player.WaitUntil(() => File.Exists(log) && File.ReadAllText(log) == "Alpha\nBeta\n"), File.ReadAllText(log));
                File.Delete(log);
                // A folder at the log's path makes writing there fail, which forces the desktop
                // fallback.
                Directory.CreateDirectory(log);
                Directory.CreateDirectory(Path.GetDirectoryName(desktopLog));
                Player.Copy("♪Gamma");
                // The message is titled with the exception's type; its OK lets the name go on.
                Player.Xdotool("search --sync --onlyvisible --name \"Exception$\"");
                Player.Xdotool("search --sync --onlyvisible --name \"^OK$\" windowfocus --sync key Return");
                // The desktop log is a new file, so it holds Gamma alone.
                Assert.True(Player.WaitUntil(() => File.Exists(desktopLog) && File.ReadAllText(desktopLog) == "Gamma\n"));
            }
        }

        [Fact]
        public void PlayAndStop_UseTheSoundfontBesideTheExe_AndShowBassErrors()
        {
            using (var player = new Player("media/other/Calm.mid"))
            {
                // A soundfont already written must be used, and stays unchanged.
                string font = player.Write("soundfont.sf2", "font");
                player.Write("media/reverse/Bad.mid", "no MIDI");
                player.Start("--select", "Calm");
                int mark = player.Mark;
                player.Keys("ctrl+Return");
                Assert.Equal("BassMidi.CreateStream(" + Path.Combine(player.Dir, "media", "other", "Calm.mid") + ", 0, 0, Default, 0) with 128 voices and font " + font + " = 1",
                    player.WaitFor("BassMidi.CreateStream(", mark));
                player.WaitFor("Bass.ChannelPlay(1, False) = True", mark);
                player.Keys("ctrl+space");
                player.WaitFor("Bass.StreamFree(1) = True", mark);
                Assert.Equal("font", File.ReadAllText(font));
                Player.Copy("♪Bad");
                // Bad.mid holds no MIDI, so the stream fails with FileFormat and a message with OK
                // is shown.
                player.WaitFor("Bass.LastError = FileFormat", mark);
                Player.Xdotool("search --sync --onlyvisible --name \"^OK$\"");
            }
        }

        [Fact]
        public void VolumeRepeatAndPolyphony_ActOnThePlayingStream()
        {
            using (var player = new Player("media/other/Calm.mid"))
            {
                player.Start("--select", "Calm", "--play");
                player.WaitFor("Bass.ChannelPlay(1, False) = True");
                int mark = player.Mark;
                player.Keys("ctrl+Right");
                // Volume moves in steps of 0.05: 0.5 to 0.55, then two Lefts give 0.45, shown as
                // "45".
                player.WaitFor("Bass.ChannelSetAttribute(1, Volume, 0.55) = True", mark);
                player.Keys("ctrl+Left", "ctrl+Left");
                player.WaitFor("Bass.ChannelSetAttribute(1, Volume, 0.45) = True", mark);
                Player.WaitForWindow("45");
                player.Keys("ctrl+r");
                // The first Ctrl+r clears Loop, so repeat starts on; the second sets it again.
                player.WaitFor("Bass.ChannelFlags(1, Default, Loop) = Default", mark);
                player.Keys("ctrl+r");
                player.WaitFor("Bass.ChannelFlags(1, Loop, Loop) = Loop", mark);
                // The voice count box keeps the name of the value that it was made with.
                Player.Xdotool("search --name \"^1000$\" mousemove --window %1 20 10 click 1");
                // End and four BackSpaces clear a four-digit value before 64 is typed.
                Player.Xdotool("key --delay 100 End BackSpace BackSpace BackSpace BackSpace 6 4 Return");
                // A new voice count frees stream 1 and plays a new stream 2 made with 64 voices.
                player.WaitFor("Bass.StreamFree(1) = True", mark);
                Assert.Contains("with 64 voices", player.WaitFor("BassMidi.CreateStream(", mark));
                player.WaitFor("Bass.ChannelPlay(2, False) = True", mark);
            }
        }

        [Fact]
        public void CtrlKeys_ChooseEntries_AndGoNoFurtherThanTheList()
        {
            using (var player = new Player("media/a/One.mid", "media/a/Two.mid"))
            {
                player.Start();
                string first = Played(player, "ctrl+1");
                string second = Played(player, "ctrl+2");
                Assert.NotEqual(first, second);
                // Ctrl+3 past a two-entry list stays on the last entry.
                Assert.Equal(second, Played(player, "ctrl+3"));
                Assert.Equal(first, Played(player, "ctrl+Up"));
                // Two Downs from the first entry stop at the last.
                Assert.Equal(second, Played(player, "ctrl+Down", "ctrl+Down"));
            }
        }

        [Fact]
        public void TrayIcon_MenuPlaysStopsAndQuits_AndALeftClickRestores()
        {
            using (Process tray = Process.Start(new ProcessStartInfo("trayer", "--edge top") { UseShellExecute = false }))
            {
                try
                {
                    // The tray is up before the program starts. The icon takes the first place of
                    // its panel, at the screen's top left; its menu opens below the pointer, an
                    // item every 22 pixels.
                    Player.Xdotool("search --sync --name \"^panel$\"");
                    using (var player = new Player("media/other/Calm.mid"))
                    {
                        player.Start("-m", "--select", "Calm");
                        Assert.True(Player.WaitUntil(IconInTray));
                        int mark = player.Mark;
                        // Menu items lie 22 pixels apart: 25 plays, 47 stops, 69 quits.
                        ClickMenu(25);
                        Assert.Contains("Calm.mid", player.WaitFor("BassMidi.CreateStream(", mark));
                        player.WaitFor("Bass.ChannelPlay(1, False) = True", mark);
                        ClickMenu(47);
                        player.WaitFor("Bass.StreamFree(1) = True", mark);
                        ClickMenu(69);
                        // Quitting from the menu ends the process and frees Bass.
                        Assert.True(player.HasExited(15000));
                        player.WaitFor("Bass.Free() = True", mark);
                    }
                    using (var player = new Player())
                    {
                        player.Start("-m");
                        Assert.True(Player.WaitUntil(IconInTray));
                        // A left click on the icon restores the window and takes the icon out of
                        // the tray.
                        Player.Xdotool("mousemove 12 12 click 1");
                        Assert.True(Player.WaitUntil(() => !IconInTray()));
                    }
                }
                finally
                {
                    // The tray is killed even on failure, so no panel is left for later tests.
                    tray.Kill();
                }
            }
        }

        private static bool IconInTray()
        {
            // The icon sits at 24x24, offset 0,0, inside the panel window.
            return Player.Run("xwininfo", "-tree -id " + Player.Xdotool("search --sync --name \"^panel$\"").Trim()).Contains("24x24+0+0");
        }

        private static void ClickMenu(int y)
        {
            // A right click opens the menu, and the one-second pause lets it appear before the
            // item is clicked.
            Player.Xdotool("mousemove 12 12 click 3 sleep 1 mousemove 40 " + y + " click 1");
        }

        [Fact]
        public void CommandLine_SelectsPlaysAndStartsTheGame()
        {
            const string script = "#!/bin/sh\ntouch \"$0.started\"\n";
            using (var player = new Player("media/other/Calm.mid", "media/other/Storm.mid"))
            {
                // With no path, --era starts Emuera-Anchor.exe beside the program; the script
                // leaves "$0.started" as proof.
                string game = player.Write("Emuera-Anchor.exe", script);
                Player.Run("chmod", "+x " + game);
                player.Start("--select", "Calm", "--play", "--era");
                Assert.Contains("Calm.mid,", player.WaitFor("BassMidi.CreateStream("));
                Assert.True(Player.WaitUntil(() => File.Exists(game + ".started")));
            }
            using (var player = new Player())
            {
                string game = player.Write("game/start.exe", script);
                Player.Run("chmod", "+x " + game);
                player.Start("--era", game);
                Assert.True(Player.WaitUntil(() => File.Exists(game + ".started")));
            }
            using (var player = new Player())
            {
                string notExe = player.Write("game/start.sh", script);
                Player.Run("chmod", "+x " + notExe);
                // A game file not ending in .exe is not started, so after the wait no marker may
                // exist.
                player.Start("--era", notExe);
                Thread.Sleep(1500);
                Assert.False(File.Exists(notExe + ".started"));
            }
        }
    }
}

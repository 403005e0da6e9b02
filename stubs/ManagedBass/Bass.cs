// Stands in for BASS (ManagedBass), which can't be had here and would need a sound device: it
// keeps the state of a pretend output and its channels, and each call prints one line naming the
// member, its arguments and its result, so that what would sound can be seen.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ManagedBass.Midi")]

namespace ManagedBass
{
    public enum DeviceInitFlags { Default = 0 }

    [Flags]
    public enum BassFlags { Default = 0, Loop = 4 }

    public enum ChannelAttribute { Volume = 2 }

    public enum PlaybackState { Stopped = 0, Playing = 1 }

    public enum Errors { OK, Init, FileOpen, FileFormat, Handle }

    internal class Channel
    {
        internal PlaybackState State;
        internal BassFlags Flags;
        internal double Volume = 1;
        internal int Voices;
        internal string Font;
    }

    public static class Bass
    {
        internal static bool Initialized;
        private static readonly Dictionary<int, Channel> Channels = new Dictionary<int, Channel>();
        private static int lastHandle;
        private static Errors lastError;

        public static Errors LastError
        {
            get { return Report("Bass.LastError", lastError, lastError); }
        }

        /// <summary>
        /// Prints the call and its result, and keeps the error that LastError gives.
        /// </summary>
        internal static T Report<T>(string call, T result, Errors error = Errors.OK)
        {
            lastError = error;
            Console.WriteLine("{0} = {1}", call, result);
            return result;
        }

        /// <summary>
        /// Runs the action on the channel of the handle, or fails with a handle error.
        /// </summary>
        private static T OnChannel<T>(string call, int handle, T failure, Func<Channel, T> action)
        {
            Channel channel;
            return Channels.TryGetValue(handle, out channel) ? Report(call, action(channel)) : Report(call, failure, Errors.Handle);
        }

        internal static int AddChannel(Channel channel)
        {
            Channels[++lastHandle] = channel;
            return lastHandle;
        }

        public static bool Init(int Device, int Frequency, DeviceInitFlags Flags)
        {
            Initialized = true;
            return Report($"Bass.Init({Device}, {Frequency}, {Flags})", true);
        }

        public static bool Free()
        {
            Channels.Clear();
            Initialized = false;
            return Report("Bass.Free()", true);
        }

        public static bool StreamFree(int Handle)
        {
            return OnChannel($"Bass.StreamFree({Handle})", Handle, false, c => Channels.Remove(Handle));
        }

        public static bool ChannelPlay(int Handle, bool Restart)
        {
            return OnChannel($"Bass.ChannelPlay({Handle}, {Restart})", Handle, false, c => { c.State = PlaybackState.Playing; return true; });
        }

        public static bool ChannelSetAttribute(int Handle, ChannelAttribute Attribute, double Value)
        {
            return OnChannel($"Bass.ChannelSetAttribute({Handle}, {Attribute}, {Value})", Handle, false, c => { c.Volume = Value; return true; });
        }

        /// <summary>
        /// Sets the flags under Mask to those of Flags, leaves the others, and returns the result.
        /// </summary>
        public static BassFlags ChannelFlags(int Handle, BassFlags Flags, BassFlags Mask)
        {
            return OnChannel($"Bass.ChannelFlags({Handle}, {Flags}, {Mask})", Handle, (BassFlags)(-1), c => c.Flags = (c.Flags & ~Mask) | (Flags & Mask));
        }

        public static PlaybackState ChannelIsActive(int Handle)
        {
            return OnChannel($"Bass.ChannelIsActive({Handle})", Handle, PlaybackState.Stopped, c => c.State);
        }
    }
}

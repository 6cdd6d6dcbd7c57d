// Stand-in for the DirectShow type library (quartz.dll, imported on Windows as
// Interop.QuartzTypeLib). DirectShow is Windows' media renderer and can't run here, so this
// graph plays nothing: RenderFile only opens the file, as the real graph does first, and fails
// when it can't; no event is ever queued, so GetEvent always finds the queue empty. It holds
// only the members that iPhonepick calls.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace QuartzTypeLib
{
    public interface IMediaControl
    {
        void Run();
        void Pause();
        void Stop();
        void RenderFile(string strFilename);
    }

    public interface FilgraphManager : IMediaControl
    {
    }

    public interface IBasicAudio
    {
    }

    public interface IVideoWindow
    {
        int Owner { get; set; }
        int WindowStyle { get; set; }
        int Visible { get; set; }
        void SetWindowPosition(int Left, int Top, int Width, int Height);
    }

    public interface IMediaEvent
    {
        void GetEvent(out int lEventCode, out int lParam1, out int lParam2, int msTimeout);
        void FreeEventParams(int lEvCode, int lParam1, int lParam2);
    }

    public interface IMediaEventEx : IMediaEvent
    {
        void SetNotifyWindow(int hwnd, int lMsg, int lInstanceData);
    }

    public interface IMediaPosition
    {
        double CurrentPosition { get; set; }
    }

    public class FilgraphManagerClass : FilgraphManager, IBasicAudio, IVideoWindow, IMediaEventEx, IMediaPosition
    {
        // E_ABORT, what the real GetEvent returns when its time-out passes with no event.
        const int E_ABORT = unchecked((int)0x80004004);

        public void RenderFile(string strFilename)
        {
            File.OpenRead(strFilename).Close();
        }

        // Nothing plays, so running, pausing and stopping leave nothing to change.
        public void Run() { }
        public void Pause() { }
        public void Stop() { }

        public int Owner { get; set; }
        public int WindowStyle { get; set; }
        public int Visible { get; set; }
        public void SetWindowPosition(int Left, int Top, int Width, int Height) { }

        public void GetEvent(out int lEventCode, out int lParam1, out int lParam2, int msTimeout)
        {
            throw new COMException("No event is queued.", E_ABORT);
        }

        public void FreeEventParams(int lEvCode, int lParam1, int lParam2) { }

        public void SetNotifyWindow(int hwnd, int lMsg, int lInstanceData) { }

        public double CurrentPosition { get; set; }
    }
}

// Stand-in for the Windows API Code Pack's taskbar (Microsoft.WindowsAPICodePack.Taskbar), which
// drives the Windows taskbar and is not served here. It holds only the members FreeMmr calls.
// There is no taskbar to draw on: the progress state is dropped, and the thumbnail buttons are
// kept per window so that Press can click one as the taskbar would.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState
    {
        Indeterminate
    }

    public class TaskbarManager
    {
        public static TaskbarManager Instance { get; } = new TaskbarManager();

        public ThumbnailToolbarManager ThumbnailToolbars { get; } = new ThumbnailToolbarManager();

        public void SetProgressState(TaskbarProgressBarState state)
        {
        }
    }

    public class ThumbnailToolbarManager
    {
        private readonly Dictionary<IntPtr, ThumbnailToolbarButton[]> buttons = new Dictionary<IntPtr, ThumbnailToolbarButton[]>();

        public void AddButtons(IntPtr windowHandle, params ThumbnailToolbarButton[] buttons)
        {
            this.buttons[windowHandle] = buttons;
        }

        // Clicks the button at index on the window's thumbnail toolbar.
        public void Press(IntPtr windowHandle, int index)
        {
            buttons[windowHandle][index].OnClick();
        }
    }

    public class ThumbnailToolbarButton
    {
        public ThumbnailToolbarButton(Icon icon, string tooltip)
        {
        }

        public event EventHandler<ThumbnailButtonClickedEventArgs> Click;

        internal void OnClick()
        {
            Click?.Invoke(this, new ThumbnailButtonClickedEventArgs());
        }
    }

    public class ThumbnailButtonClickedEventArgs : EventArgs
    {
    }
}

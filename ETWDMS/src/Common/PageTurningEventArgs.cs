/*
 * Event data that carries the index of the page to turn to; the empty constructor leaves it at 0.
 */
using System;

namespace ETWDMS.Common
{
    public class PageTurningEventArgs : EventArgs
    {
        public int TargetPageIndex { get; set; }

        public PageTurningEventArgs() { }

        public PageTurningEventArgs(int pageIndex)
        {
            TargetPageIndex = pageIndex;
        }
    }
}

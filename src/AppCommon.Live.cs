using System;

namespace MeterManager
{
    /// <summary>
    /// The live buffer the trend view draws from.
    /// </summary>
    public static partial class AppCommon
    {
        // PLACEHOLDER (live views issue): acquisition calls this after each poll.
        public static void PushLiveValues()
        {
        }
    }
}

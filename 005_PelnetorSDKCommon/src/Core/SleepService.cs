/*
 * Blocks the calling thread for interval milliseconds through Thread.Sleep, behind the ISleep
 * interface.
 */
using System.Threading;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class SleepService : ISleep
    {
        public void Sleep(int interval)
        {
            Thread.Sleep(interval);
        }
    }
}

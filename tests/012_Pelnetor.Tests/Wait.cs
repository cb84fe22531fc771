using System;
using System.Threading.Tasks;

namespace Pelnetor.CameraProvider.Common.Tests
{
    internal static class Wait
    {
        /// <summary>Polls the condition for up to 10 s (the camera handles its commands off the publisher's thread).</summary>
        public static async Task Until(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
            {
                await Task.Delay(50);
            }
            Assert.True(condition());
        }
    }
}

using System;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.Reactive
{
    /// <summary>
    /// Static helper class to create a simple task loop
    /// </summary>
    public static class Loop
    {
        /// <summary>
        /// Basic looping method that takes a method returning a bool <see cref="Task"/> (Task&lt;bool&gt;),
        /// and a <see cref="TimeSpan"/> to loop on a delay
        /// </summary>
        /// <param name="timeDelay">TimeSpan to wait between execution of the method</param>
        /// <param name="loopMethod">Method to loop on, must return a Task&lt;bool&gt;</param>
        /// <returns><see cref="Task"/></returns>
        /// <remarks>
        /// False == Keep Looping
        /// True == Stop
        /// </remarks>
        public static async Task LoopTimeSpanDelay(TimeSpan timeDelay, Func<Task<bool>> loopMethod)
        {
            bool result = false;
            while (!result)
            {
                await Task.Delay(timeDelay);
                result = await loopMethod();
            }
        }

        /// <summary>
        /// Basic looping method that takes a method returning a bool <see cref="Task"/> (Task&lt;bool&gt;),
        /// and a miliseconds value to loop on a delay
        /// </summary>
        /// <param name="milliseconds">Interval in miliseconds to wait between execution</param>
        /// <param name="loopMethod">Looping method</param>
        /// <returns></returns>
        public static async Task LoopMillisecondDelay(int milliseconds, Func<Task<bool>> loopMethod)
        {
            bool result = false;
            while (!result)
            {
                await Task.Delay(milliseconds);
                result = await loopMethod();
            }
        }
    }
}

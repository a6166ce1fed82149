/*
 * Checks how the Diagnose singleton filters messages by grade, and that Counter only times under
 * the All status. Both tests change the shared DiagnoseStatus and restore it in finally.
 */
using System;
using System.IO;
using RennoNor.MitaLix.Common;
using Xunit;

namespace RennoNor.MitaLix.Common.Tests
{
    /// <summary>
    /// Tests in one named collection run one at a time, so the shared status and the console swap
    /// never overlap.
    /// </summary>
    [Collection("Diagnose")]
    public class DiagnoseTests
    {
        [Fact]
        public void WriteMsgKeepsOnlyGradesAtOrAboveTheStatus()
        {
            var diagnose = Diagnose.Singleton;
            var old = diagnose.DiagnoseStatus;
            var console = Console.Out;
            var output = new StringWriter();
            try
            {
                // With the status at Warning, a Debug message is dropped while WARN and ERROR
                // pass, so WARN is expected to count as the Warning level.
                diagnose.DiagnoseStatus = DiagnoseGrade.Warning;
                // Swapped after the status is set; the finally block puts back both the console
                // and the old status.
                Console.SetOut(output);
                diagnose.WriteMsg("below", DiagnoseGrade.Debug, true);
                diagnose.WriteMsg("same", DiagnoseGrade.WARN, true);
                diagnose.WriteException(new InvalidOperationException("above"), DiagnoseGrade.ERROR, true);
            }
            finally
            {
                Console.SetOut(console);
                diagnose.DiagnoseStatus = old;
            }
            string text = output.ToString();
            Assert.DoesNotContain("below", text);
            Assert.Contains("same", text);
            Assert.Contains("InvalidOperationException: above", text);
        }

        [Fact]
        public void CounterTimesOnlyUnderTheAllStatus()
        {
            var diagnose = Diagnose.Singleton;
            var old = diagnose.DiagnoseStatus;
            try
            {
                diagnose.DiagnoseStatus = DiagnoseGrade.Info;
                var off = new Counter("off");
                off.Start();
                off.Stop();
                // Under Info the counter does no timing, and Duration stays at -1.
                Assert.Equal(-1, off.Duration);

                diagnose.DiagnoseStatus = DiagnoseGrade.All;
                var on = new Counter("on");
                on.Start();
                on.Stop();
                // Under All it does time, and a start followed at once by a stop still gives a
                // Duration of zero or more.
                Assert.True(on.Duration >= 0);
            }
            finally
            {
                diagnose.DiagnoseStatus = old;
            }
        }
    }
}

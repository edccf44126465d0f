/*
 * Starts each built part through the dotnet host from the test output folder and compares its
 * standard output, split into lines, with the expected lines in order. The part's input is closed
 * at once, and its error stream is drained so it cannot block.
 */
using System;
using System.Diagnostics;
using System.Text;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts each built part as its user does and checks every line it prints. With input
    /// redirected, the final ReadKey throws after all is printed, so the exit code is not judged.
    /// </summary>
    public class ProgramTests
    {
        [Theory]
        [InlineData("001_04", new[] {
            "彼得说: 工作开始",
            "Wife说：Peter's Wife notices Peter starting work",
            "彼得说: 工作进行中",
            "彼得说: 工作完成",
            "老板说：Better...",
            "Wife说：Peter's Wife pleased with Peter's work",
            "彼得说:我的工作得分为：7",
            "Main:彼得工作完成！" })]
        [InlineData("002_01", new[] {
            "彼得：工作开始",
            "彼得: 工作进行中",
            "彼得: 工作完成",
            "时间差不多！",
            "工人的工作得分＝2",
            "Main:工人工作完成" })]
        [InlineData("003_03", new[] {
            "彼得说: 工作开始",
            "Wife说：Peter's Wife notices Peter starting work",
            "彼得说: 工作进行中",
            "彼得说: 工作完成",
            "Wife说：Peter's Wife pleased with Peter's work",
            "彼得说:我的工作得分为：7",
            "Main:彼得工作完成！" })]
        [InlineData("004_part", new[] {
            "张三在奶箱里收到送来的牛奶",
            "李四在奶箱里收到送来的牛奶",
            "李四在报箱里收到送来的报纸",
            "王五在奶箱里收到送来的报纸" })]
        [InlineData("005_part", new[] {
            "张三在奶箱里收到送来的牛奶",
            "李四在奶箱里收到送来的牛奶",
            "李四在报箱里收到送来的报纸",
            "王五在报箱里收到送来的报纸" })]
        public void Part_prints_its_run(string part, string[] expected)
        {
            // The working directory is the test output folder, so the relative "part.dll" name
            // resolves there, and UTF-8 decoding keeps the Chinese text intact.
            var start = new ProcessStartInfo("dotnet", part + ".dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            using Process process = Process.Start(start);
            // Closing input at once gives the part end of input instead of leaving it waiting for
            // a key.
            process.StandardInput.Close();
            // Standard error is drained in the background so a full error pipe cannot stall the
            // part while standard output is read synchronously. Its text is discarded.
            _ = process.StandardError.ReadToEndAsync();
            // ReadToEnd returns only once the part closes its output, so all lines are collected
            // before waiting for exit.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            // RemoveEmptyEntries drops the empty piece after the final newline, so the array holds
            // exactly the printed lines.
            Assert.Equal(expected, output.Split('\n', StringSplitOptions.RemoveEmptyEntries));
        }
    }
}

/*
 * Plays a whole round with taps at 2 to 5 seconds and checks the printed status: taps at x 0
 * expect meat scale 1.9 and PASS, taps at x 1.5 expect FAIL.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
    [Theory]
    [InlineData("0", "meat 1.9", "PASS")]
    [InlineData("1.5", "meat 1,", "FAIL")]
    public void TapsOnTheMeatDecideTheRound(string x, string meat, string result)
    {
        var output = new StringWriter();
        // Console output is redirected so the per-second status lines can be matched.
        Console.SetOut(output);
        Program.Main([$"2:{x},0", $"3:{x},0", $"4:{x},0", $"5:{x},0"]);
        var text = output.ToString();
        Assert.Contains("1 s: loading True, instructions True, time 1,", text);
        Assert.Contains($"2 s: loading False, instructions False, time 0.9, {meat}", text);
        Assert.EndsWith($"{result}, next scene: SampleScene", text.Trim());
    }
}

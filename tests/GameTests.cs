/*
 * Checks the game by swapping the process-wide console for a string writer and scripted input,
 * running a whole game or one frame, and counting patterns in the captured text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace The_Sidewalk {
    // Console is one for the whole process, so every test that captures it stays in this one class.
    public class GameTests {
        /// <summary>
        /// The swapped console stays in place after returning, so a test can then read whatever
        /// input was left unread.
        /// </summary>
        private static String Run(String input, Action play) {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Console.SetIn(new StringReader(input));
            play();
            return output.ToString();
        }

        [Fact]
        public void StartWalksAllStretchesAndPromptsOnceAtEachOfFiftyShops() {
            String output = Run("", Program.Main);
            // Empty input makes each prompt's ReadLine return null at once, so the whole run never
            // blocks.
            Assert.Equal(50, Regex.Matches(output, "Press Enter").Count);
        }

        [Fact]
        public void PlainStretchRedrawsNextFramesWalkersAndGrowingStats() {
            World world = new World();
            // Steps are taken as a difference because the shared GameMgr keeps counts from earlier
            // tests.
            int before = GameMgr.Instance.Male.steps;
            String output = Run("x\n", world.Draw);
            int passes = GameMgr.Instance.Male.steps - before;
            String[] frames = output.Split('\n').Where(l => Regex.IsMatch(l, "^_*#_*$")).Skip(1).ToArray();
            Assert.InRange(passes, 5, 21);
            Assert.Equal(passes, frames.Length);
            for (int i = 1; i < frames.Length; i++) {
                // The marker advances one column per frame and wraps modulo 7, so column 6 is
                // followed by column 0.
                Assert.Equal((frames[i - 1].IndexOf('#') + 1) % 7, frames[i].IndexOf('#'));
            }
            Assert.Equal(passes, Regex.Matches(output, "Male steps: \\d+  Female steps: \\d+").Count);
            Assert.Contains("Male steps: " + GameMgr.Instance.Male.steps + "  Female steps: " + GameMgr.Instance.Female.steps, output);
            Assert.Contains("/ \\", output);
            Assert.Contains(" | ", output);
            Assert.DoesNotContain("Press Enter", output);
            Assert.Equal("x", Console.In.ReadLine());
        }

        [Fact]
        public void ShopShowsFrameFrontAndOnePromptThenWaitsForEnter() {
            World world = new World();
            world.Update();
            String output = Run("\nleft\n", world.Draw);
            Assert.Matches("^_*#_*\n", output);
            Assert.Contains("|  SHOP  |", output);
            Assert.Single(Regex.Matches(output, "Press Enter"));
            // The prompt consumed only the empty first line, so "left" is still unread.
            Assert.Equal("left", Console.In.ReadLine());
        }
    }
}

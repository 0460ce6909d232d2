using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConsoleApplication11.Tests
{
    public class TicTacToeTests
    {
        // Input that fails the test when the program asks for more lines than a user typed, instead of looping forever.
        private class TypedLines : StringReader
        {
            public TypedLines(string text) : base(text) { }

            public override string ReadLine()
            {
                // A null from StringReader means every typed line is used up.
                return base.ReadLine() ?? throw new EndOfStreamException("the program asked for more input");
            }
        }

        // Starts the program through its entry point with the lines a user types and returns what it prints.
        private static string Run(params string[] lines)
        {
            // Console.SetIn and SetOut replace process-wide streams, so these tests rely on the
            // assembly-level switch that disables parallel test runs.
            var output = new StringWriter();
            // The extra trailing newline makes the last entry, often an empty line, a real line;
            // without it that read would hit end of input and throw.
            Console.SetIn(new TypedLines(string.Join("\n", lines) + "\n"));
            Console.SetOut(output);
            // Reflection wraps anything Main throws, including the EndOfStreamException from
            // TypedLines, in a TargetInvocationException.
            typeof(TicTacToe).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        [Fact]
        public void StartsThenPlayer1WinsTheGameAndTheMatch()
        {
            // X plays 1, 2, 3 and O plays 4, 5, so X completes the top row on the fifth move.
            string output = Run("Alice", "Bob", "1", "4", "2", "5", "3", "n", "");

            Assert.Contains("PLEASE MAXIMIZE THIS WINDOW", output);
            Assert.Contains("TIC TAC TOE", output);
            Assert.Contains("  7  |  8  |  9", output);
            Assert.Contains("Alice WINS !!!!!", output);
            Assert.Contains("Alice WINS THE MATCH", output);
        }

        [Fact]
        public void BadEntriesAreAskedAgainAndAnOccupiedBoxKeepsTheTurn()
        {
            // X takes 1 after three bad entries; O is refused box 1, then takes 2; X fills the board, the bottom row last.
            string output = Run("Alice", "Bob", "word", "0", "10", "1", "1", "2", "6", "3", "7", "4", "8", "5", "9", "n", "");

            Assert.Contains("Don't Overwrite,Please Enter Again!!!", output);
            Assert.Contains("X    |    O", output);
            Assert.Contains("Alice WINS !!!!!", output);
        }

        [Theory]
        [InlineData("1 4 2 5 3", "Alice")]   // top row
        [InlineData("1 4 2 5 9 6", "Bob")]   // middle row
        [InlineData("7 1 8 2 9", "Alice")]   // bottom row
        [InlineData("2 1 3 4 5 7", "Bob")]   // left column
        [InlineData("2 1 5 3 8", "Alice")]   // middle column
        [InlineData("1 3 2 6 5 9", "Bob")]   // right column
        [InlineData("1 2 5 3 9", "Alice")]   // diagonal 1 5 9
        [InlineData("1 3 2 5 9 7", "Bob")]   // diagonal 3 5 7
        public void EachLineWinsForThePlayerWhoFilledIt(string moves, string winner)
        {
            // Each move becomes its own typed line, as if entered one at a time.
            string output = Run("Alice", "Bob", moves.Replace(' ', '\n'), "n", "");

            Assert.Contains(winner + " WINS !!!!!", output);
            Assert.Contains(winner + " WINS THE MATCH", output);
        }

        [Fact]
        public void PlayingAgainKeepsTheScoreAndSwapsTheFirstChance()
        {
            string output = Run("Alice", "Bob",
                "1", "4", "2", "5", "9", "6", "y",          // Alice first, Bob wins the middle row
                "1", "4", "2", "5", "9", "6", "Y",          // Bob first (O), Alice wins the middle row
                "1", "2", "3", "5", "4", "6", "8", "7", "9", // Alice first, full board with no line
                "n", "");

            Assert.Contains("Bob WINS !!!!!", output);
            Assert.Contains("Alice WINS !!!!!", output);
            Assert.Contains("DRAW!!!!", output);
            Assert.Contains(new string(' ', 67) + "111", output);   // the score board: Alice 1, DRAWS 1, Bob 1
            Assert.Contains("MATCH ENDS IN A DRAW !!!!!!!!", output);
        }
    }
}

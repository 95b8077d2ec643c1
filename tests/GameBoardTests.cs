/*
 * Loads 16-line boards (eight rows, then eight refill lines) from temporary text files into
 * GameBoard and checks the rows, columns and scores after swaps against literal strings. Every
 * test except the input-rejection theory first needs load to return true, which LoadBoard asserts.
 * The last test runs a separate executable under mono in a fresh directory, feeding it an input
 * file and comparing the output file it leaves.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using sou_01_interaktivni;
using Xunit;

namespace Jewels.Tests
{
    public class GameBoardTests
    {
        // Swapping (2,2)-(2,3) makes a row of three, (1,2)-(2,2) a column of three: rows 0-7,
        // then the refill queue of each column.
        static readonly string[] Board =
        {
            "12345612", "23456123", "11345612", "45162345", "56123456", "61234561", "12345612", "23456123",
            "12345612", "23456123", "34561234", "45612345", "56123456", "61234561", "12345612", "23456123",
        };

        // Two alternating rows of four colours: no swap makes a line.
        static readonly string[] NoMoveRows = { "12121212", "34343434", "12121212", "34343434", "12121212", "34343434", "12121212", "34343434" };

        static string WriteFile(string[] lines)
        {
            // Each call returns the path of a new temporary file holding one line per array
            // element.
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        static GameBoard LoadBoard(string[] lines)
        {
            GameBoard board = new GameBoard();
            // Asserting here makes a parse failure stop the test at load rather than later as a
            // confusing row mismatch.
            Assert.True(board.load(WriteFile(lines)));
            return board;
        }

        static string Row(GameBoard board, int y)
        {
            // Joins the tile values of row y left to right, so a row reads like one line of the
            // file.
            return string.Concat(board.rows[y].tiles.Select(t => t.value));
        }

        static string Column(GameBoard board, int x)
        {
            // Takes tile x from every row, top to bottom.
            return string.Concat(board.rows.Select(r => r.tiles[x].value));
        }

        [Fact]
        public void LoadReadsBoardAndQueues()
        {
            GameBoard board = LoadBoard(Board);
            Assert.Equal("11345612", Row(board, 2));
            // The third refill line begins with 3, which is the value expected from row 2.
            Assert.Equal(3, board.rows[2].getNext());
        }

        [Theory]
        [InlineData(15, '1')]   // chybi radek
        [InlineData(16, '7')]   // kamen mimo 1-6
        public void LoadRejectsBrokenFile(int lineCount, char tile)
        {
            string[] lines = Board.Take(lineCount).ToArray();
            lines[4] = tile + lines[4].Substring(1);
            Assert.False(new GameBoard().load(WriteFile(lines)));
        }

        [Fact]
        public void HorizontalLineScoresAndRefillsItsColumns()
        {
            GameBoard board = LoadBoard(Board);
            // Points are (x, y): moving the 1 from row 3 into row 2 gives "11145612", three 1s at
            // x 0-2.
            Assert.Equal(3, board.switchPlaces(new Point(2, 2), new Point(2, 3)));
            Assert.Equal("12345612", Row(board, 0));
            // The tiles above the removed line drop one row, so row 1's old "234" lands in row 2,
            // while row 3 keeps the swapped-in 3 at x 2.
            Assert.Equal("12356123", Row(board, 1));
            Assert.Equal("23445612", Row(board, 2));
            Assert.Equal("45362345", Row(board, 3));
        }

        [Fact]
        public void VerticalLineIsRemovedWhole()
        {
            GameBoard board = LoadBoard(Board);
            // Column 2 then holds 1s in rows 2-4. The two tiles above drop three places, and the
            // refilled top reads "543".
            Assert.Equal(3, board.switchPlaces(new Point(1, 2), new Point(2, 2)));
            Assert.Equal("54334234", Column(board, 2));
            Assert.Equal("23356123", Column(board, 1));
        }

        [Fact]
        public void LineOfFourIsRemovedOnce()
        {
            string[] rows = (string[])NoMoveRows.Clone();
            rows[3] = "34543434";
            rows[4] = "55651212";
            GameBoard board = LoadBoard(rows.Concat(Board.Skip(8)).ToArray());
            // The 5 moved down completes "5555" in row 4, which scores 6 rather than the 3 of the
            // three-tile lines above.
            Assert.Equal(6, board.switchPlaces(new Point(2, 3), new Point(2, 4)));
            Assert.Equal("12341212", Row(board, 0));
            Assert.Equal("34641212", Row(board, 4));
        }

        [Fact]
        public void SwapWithoutLineIsUndone()
        {
            GameBoard board = LoadBoard(Board);
            // "21345612" forms no line, so the score is 0 and all eight rows must match the file.
            Assert.Equal(0, board.switchPlaces(new Point(0, 0), new Point(1, 0)));
            for (int y = 0; y < 8; y++)
                Assert.Equal(Board[y], Row(board, y));
        }

        [Fact]
        public void TurnsRemainingFindsMoveOrNone()
        {
            // (1,2) is the first point of the swap used in VerticalLineIsRemovedWhole.
            Assert.Contains(new Tuple<Point, int>(new Point(1, 2), 1), LoadBoard(Board).turnsRemaining());
            Assert.Empty(LoadBoard(NoMoveRows.Concat(Board.Skip(8)).ToArray()).turnsRemaining());
        }

        static string RunInteligence(string[] rows)
        {
            // A random directory per run keeps the input and output files of the two runs apart.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "vstup.txt"), new[] { "8" }.Concat(rows));
            // The quoted path keeps a base directory containing spaces as one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sou_02_inteligence.exe") + "\"");
            start.WorkingDirectory = dir;
            start.UseShellExecute = false;
            using (Process process = Process.Start(start))
            {
                // Waiting for exit ensures the output file is complete before it is read.
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            return File.ReadAllText(Path.Combine(dir, "vystup.txt"));
        }

        [Fact]
        public void InteligenceWritesFirstSwapOrNothing()
        {
            // The four numbers are the points (1,2) and (2,2), each increased by one.
            Assert.Equal("2 3 3 3", RunInteligence(Board.Take(8).ToArray()));
            Assert.Equal("", RunInteligence(NoMoveRows));
        }
    }
}

/*
 * Holds the 8×8 stone grid as eight GameBoardRow objects indexed rows[y].tiles[x], with values 1
 * to 6 for stone kinds and 0 for an empty cell. Each row object also carries a cyclic refill
 * queue, and the queue in rows[X] feeds column X. load fills both the grid and the queues from a
 * text file. switchPlaces swaps two stones and keeps the swap only if detect finds a line of
 * three; updateFall then removes lines, drops stones and refills, repeating until detect finds
 * nothing. turnsRemaining lists swaps that would create a line, for hints and the end-of-game
 * check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace sou_01_interaktivni
{
    class GameBoard
    {
        public List<GameBoardRow> rows { get; set; }

        public GameBoard()
        {
            rows = new List<GameBoardRow>();
            for (int i = 0; i < 8; i++)
                rows.Add(new GameBoardRow());
        }

        /// <summary>
        /// Expects exactly 16 lines: eight lines of eight digits 1 to 6 for the board rows, then
        /// eight queue lines for columns 0 to 7. A non-digit fails TryParse, leaves 0 and is
        /// rejected by the range check. The queue lines go to addNext without checks.
        /// </summary>
        public bool load(string fileName)           //kontrola a nacteni kamenu do 8x8 policek a seznamu nasledujicich
        {
            string[] fileRows = File.ReadAllLines(fileName);

            if (fileRows.Length != 16) return false;

            for (int y = 0; y < 8; y++)
            {
                if (fileRows[y].Length != 8) return false;

                for (int x = 0; x < 8; x++)
                {
                    int num;
                    int.TryParse(fileRows[y][x].ToString(), out num);
                    if (num < 1 || num > 6) return false;
                    rows[y].tiles[x].value = num;
                }
            }

            for (int i = 8; i < 16; i++)
            {
                rows[i - 8].addNext(fileRows[i]);
            }

            return true;
        }

        public bool loadForInteligence(string fileName)             //nacte jen 8x8
        {
            string[] fileRows = File.ReadAllLines(fileName);

            if (fileRows.Length != 9) return false;

            for (int y = 0; y < 8; y++)
            {
                if (fileRows[y + 1].Length != 8) return false;
                for (int x = 0; x < 8; x++)
                {
                    int num;
                    int.TryParse(fileRows[y + 1][x].ToString(), out num);
                    if (num < 1 || num > 6) return false;
                    rows[y].tiles[x].value = num;
                }
            }
            return true;
        }



        /// <summary>
        /// Adjacency is not checked here; the caller does that. The score is 3 per line of three
        /// found right after the swap, so a straight line of four counts as two overlapping triples
        /// and gives 6. Lines formed later in the cascade add nothing.
        /// </summary>
        public int switchPlaces(Point from, Point to)           //vymeni kameny v zadanenych bodech
        {
            int temp = rows[from.Y].tiles[from.X].value;
            int temp2 = rows[to.Y].tiles[to.X].value;

            rows[from.Y].tiles[from.X].value = temp2;
            rows[to.Y].tiles[to.X].value = temp;


            List<Tuple<Point, bool, int>> detectTiles = detect();               //detekuje tri kameny vedle sebe a ulozi je do listu

            if (detectTiles.Count() == 0)                                       //kdyz nic nenajde, tah neni povolen
            {
                // Restoring both stones leaves the board exactly as before a rejected move.
                rows[from.Y].tiles[from.X].value = temp;
                rows[to.Y].tiles[to.X].value = temp2;
                return 0;
            }
            else     //kdyz najde, vola se dalsi funkce na detekci a posunuti kamenu
            {
                updateFall(detectTiles);
                return detectTiles.Count() * 3;
            }
        }

        private List<Tuple<Point, bool, int>> detect()                  //detekuje tri kameny vedle sebe a vrati je jako list trojic, na pozici, jestli se jedna o vodorovnou trojici a s jakou barvou
        {
            // Each entry is the middle stone of a line of three. A longer line yields one entry
            // per middle position, so five in a row gives three entries.
            List<Tuple<Point, bool, int>> remove = new List<Tuple<Point, bool, int>>();
            for (int x = 1; x < 7; x++)
            {
                for (int y = 1; y < 7; y++)
                {
                    int tile = rows[y].tiles[x].value;
                    // An empty cell (0) is compared as -10, which no stored value equals, so empty
                    // cells never form lines.
                    if (tile == 0) tile = -10;
                    if (tile == rows[y - 1].tiles[x].value && tile == rows[y + 1].tiles[x].value)
                        remove.Add(new Tuple<Point, bool, int>(new Point(x, y), false, tile));

                    if (tile == rows[y].tiles[x - 1].value && tile == rows[y].tiles[x + 1].value)
                        remove.Add(new Tuple<Point, bool, int>(new Point(x, y), true, tile));
                }
            }

            // Edge columns 0 and 7 can only be the middle of a vertical line, and x += 7 visits
            // just those two.
            for (int x = 0; x < 8; x += 7)
            {
                for (int y = 1; y < 7; y++)
                {
                    int tile = rows[y].tiles[x].value;
                    if (tile == 0) tile = -10;
                    if (tile == rows[y - 1].tiles[x].value && tile == rows[y + 1].tiles[x].value)
                        remove.Add(new Tuple<Point, bool, int>(new Point(x, y), false, tile));

                }
            }
            // Likewise, rows 0 and 7 can only be the middle of a horizontal line; corners are
            // never a middle.
            for (int x = 1; x < 7; x++)
            {
                for (int y = 0; y < 8; y += 7)
                {
                    int tile = rows[y].tiles[x].value;
                    if (tile == 0) tile = -10;
                    if (tile == rows[y].tiles[x - 1].value && tile == rows[y].tiles[x + 1].value)
                        remove.Add(new Tuple<Point, bool, int>(new Point(x, y), true, tile));
                }
            }

            return remove;
        }

        private void updateFall(List<Tuple<Point, bool, int>> remove)               //odstrani trojice a doplni kameny, dokud vznikaji dalsi
        {
            List<Point> cells = new List<Point>();                                  //kazdy kamen jen jednou, i kdyz lezi ve vice trojicich
            foreach (Tuple<Point, bool, int> item in remove)
            {
                cells.Add(item.Item1);

                if (!item.Item2)                        //svisla trojice, i kameny nad a pod
                {
                    cells.Add(new Point(item.Item1.X, item.Item1.Y - 1));
                    cells.Add(new Point(item.Item1.X, item.Item1.Y + 1));
                }
                else                                    //vodorovna trojice, i kameny vlevo a vpravo
                {
                    cells.Add(new Point(item.Item1.X - 1, item.Item1.Y));
                    cells.Add(new Point(item.Item1.X + 1, item.Item1.Y));
                }
            }
            // Example: for a vertical line in rows 2 to 4, row 2 is handled first. Each fallDown
            // shifts only the cells above it, so rows 3 and 4 still hold matched stones when their
            // turn comes. Going bottom first would shift matched stones down into cells already
            // handled.
            foreach (Point cell in cells.Distinct().OrderBy(c => c.Y))              //shora dolu, pad posune jen kameny nad sebou
                fallDown(cell.X, cell.Y);
            // Dropped and refilled stones can form new lines, which are removed the same way
            // without adding to the score.
            List<Tuple<Point, bool, int>> detectTiles = detect();               //zase se podivat co se stalo
            if (detectTiles.Count() != 0)                           //dokud se ocituje narazena skupina, volat znovu
                updateFall(detectTiles);
        }

        private void fallDown(int X, int Y)                                     //posune sloupec nad bodem dolu a nahoru doplni dalsi kamen
        {
            // Walks from the cell up to row 0, copying each stone one row down, so the removed
            // stone at Y is overwritten first. Example: fallDown(3, 2) moves row 1 to row 2 and
            // row 0 to row 1.
            while (Y > 0)
            {
                Y--;
                rows[Y + 1].tiles[X].value = rows[Y].tiles[X].value;
                rows[Y].tiles[X].value = 0;
            }

            // Y is 0 here, so the top cell takes the next stone from the queue in rows[X], the
            // queue for column X.
            rows[Y].tiles[X].value = rows[X].getNext();
        }

        public List<Tuple<Point, int>> turnsRemaining()             //nalezne a vrati vsechny mozne tahy jako Point a kde se jedna o spojeni
        {
            List<Tuple<Point, int>> turns = new List<Tuple<Point, int>>();

            // Only tiles in columns and rows 1 to 6 are tried as the stone being moved.
            for (int x = 1; x < 7; x++)
            {
                for (int y = 1; y < 7; y++)
                {
                    int tile = rows[y].tiles[x].value;
                    if (tile == 0) tile = -10;
                    // Checks that reach two cells away can leave the board, for example rows[y -
                    // 2] when y = 1. The list indexer then throws, and the empty catch drops the
                    // remaining checks for that tile.
                    try
                    {
                        // Code 3: moving this tile left into column x - 1 completes a vertical
                        // line there, with the matching pair above, around or below row y.
                        if ((tile == rows[y - 1].tiles[x - 1].value && tile == rows[y - 2].tiles[x - 1].value) || (tile == rows[y - 1].tiles[x - 1].value && tile == rows[y + 1].tiles[x - 1].value) || (tile == rows[y + 1].tiles[x - 1].value && tile == rows[y + 2].tiles[x - 1].value))
                        {
                            turns.Add(new Tuple<Point, int>(new Point(x, y), 3));
                        }
                        // Code 1: the same test one column to the right, for a move right.
                        if ((tile == rows[y - 1].tiles[x + 1].value && tile == rows[y - 2].tiles[x + 1].value) || (tile == rows[y - 1].tiles[x + 1].value && tile == rows[y + 1].tiles[x + 1].value) || (tile == rows[y + 1].tiles[x + 1].value && tile == rows[y + 2].tiles[x + 1].value))
                        {
                            turns.Add(new Tuple<Point, int>(new Point(x, y), 1));
                        }
                        // Code 0: moving up into row y - 1 completes a horizontal line in that
                        // row, with the pair left of, around or right of column x.
                        if ((tile == rows[y - 1].tiles[x - 1].value && tile == rows[y - 1].tiles[x - 2].value) || (tile == rows[y - 1].tiles[x - 1].value && tile == rows[y - 1].tiles[x + 1].value) || (tile == rows[y - 1].tiles[x + 1].value && tile == rows[y - 1].tiles[x + 2].value))
                        {
                            turns.Add(new Tuple<Point, int>(new Point(x, y), 0));
                        }
                        // Code 2: the same test in row y + 1, for a move down.
                        if ((tile == rows[y + 1].tiles[x - 1].value && tile == rows[y + 1].tiles[x - 2].value) || (tile == rows[y + 1].tiles[x - 1].value && tile == rows[y + 1].tiles[x + 1].value) || (tile == rows[y + 1].tiles[x + 1].value && tile == rows[y + 1].tiles[x + 2].value))
                        {
                            turns.Add(new Tuple<Point, int>(new Point(x, y), 2));
                        }
                    }
                    catch { }
                }
            }

            return turns;
        }
    }
}

/*
 * Holds an 8×8 grid of coloured tiles and applies match-three rules to it. Points use X for the
 * column and Y for the row. A board is filled by load, which also gives each row a refill queue,
 * or by loadForInteligence, which fills only the grid. switchPlaces swaps two tiles and keeps the
 * swap only if detect then finds a line anywhere on the board. It then lets updateFall and
 * fallDown clear lines, drop tiles and refill from the queues until detect finds none.
 * turnsRemaining lists swaps that would form a line and leaves the board unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace sou_01_interaktivni {
    class GameBoard {
        public GameBoard() {
            this.rows = new List<GameBoardRow>();
            for (int i = 0; i < 8; i++) {
                this.rows.Add(new GameBoardRow());
            }
        }

        /// <summary>
        /// Eight rows of eight tiles, always indexed rows[Y].tiles[X].
        /// </summary>
        public List<GameBoardRow> rows { get; set; }

        /// <summary>
        /// Expects exactly 16 lines: eight grid lines of eight digits 1–6, then eight queue lines.
        /// </summary>
        public bool load(string fileName) {
            string[] fileRows = File.ReadAllLines(fileName);
            if (fileRows.Length != 16)
                return false;
            for (int i = 0; i < 8; i++) {
                if (fileRows[i].Length != 8) {
                    return false;
                }
                for (int j = 0; j < 8; j++) {
                    int num;
                    // A non-digit character leaves num at 0, so it fails the 1–6 check just as a 7
                    // or 9 would.
                    int.TryParse(fileRows[i][j].ToString(), out num);
                    if (num < 1 || num > 6)
                        return false;
                    this.rows[i].tiles[j].value = num;
                }
            }
            for (int i = 8; i < 16; i++) {
                this.rows[i - 8].addNext(fileRows[i]);
            }

            return true;
        }

        /// <summary>
        /// Uses the same grid format as load, but the file has nine lines and the first is skipped.
        /// No queues are set, so on a new board next stays null.
        /// </summary>
        public bool loadForInteligence(string fileName) {
            string[] fileRows = File.ReadAllLines(fileName);
            if (fileRows.Length != 9)
                return false;
            for (int i = 0; i < 8; i++) {
                if (fileRows[i + 1].Length != 8) {
                    return false;
                }
                for (int j = 0; j < 8; j++) {
                    int num;
                    int.TryParse(fileRows[i + 1][j].ToString(), out num);
                    if (num < 1 || num > 6)
                        return false;
                    this.rows[i].tiles[j].value = num;
                }
            }
            return true;
        }

        /// <summary>
        /// Both points are (column,row). The score is three per line centre found by the first
        /// detect only: a row of three scores 3, a row of four has two centres and scores 6, and
        /// lines cleared later in the cascade add nothing.
        /// </summary>
        public int switchPlaces(Point from, Point to) {
            int fromInt = this.rows[from.Y].tiles[from.X].value;
            int toInt = this.rows[to.Y].tiles[to.X].value;
            this.rows[from.Y].tiles[from.X].value = toInt;
            this.rows[to.Y].tiles[to.X].value = fromInt;

            List<Tuple<Point, bool, int>> removeThat = detect();
            // With no line on the board, the swap is undone and 0 is returned.
            if (removeThat.Count() == 0) {
                this.rows[from.Y].tiles[from.X].value = fromInt;
                this.rows[to.Y].tiles[to.X].value = toInt;
                return 0;
            }
            else {
                updateFall(removeThat);
                return removeThat.Count() * 3;
            }
        }

        /// <summary>
        /// Returns one entry per cell that is the middle of three equal tiles: its (column,row),
        /// true for a horizontal line or false for a vertical one, and the tile value. A run of
        /// four gives two entries, one for each inner cell.
        /// </summary>
        private List<Tuple<Point, bool, int>> detect() {
            List<Tuple<Point, bool, int>> removeThat = new List<Tuple<Point, bool, int>>();
            for (int i = 1; i < 7; i++) {
                for (int j = 1; j < 7; j++) {
                    int tile = this.rows[j].tiles[i].value;
                    // An empty tile (0) becomes -10, which no cell holds, so three empties never
                    // count as a line.
                    if (tile == 0)
                        tile = -10;
                    if (tile == this.rows[j - 1].tiles[i].value && tile == this.rows[j + 1].tiles[i].value)
                        removeThat.Add(new Tuple<Point, bool, int>(new Point(i, j), false, tile));
                    if (tile == this.rows[j].tiles[i - 1].value && tile == this.rows[j].tiles[i + 1].value)
                        removeThat.Add(new Tuple<Point, bool, int>(new Point(i, j), true, tile));
                }
            }
            // Columns 0 and 7 can only centre vertical lines, and rows 0 and 7 only horizontal
            // ones. Corners centre none.
            for (int i = 0; i < 8; i += 7) {
                for (int j = 1; j < 7; j++) {
                    int tile = this.rows[j].tiles[i].value;
                    if (tile == 0)
                        tile = -10;
                    if (tile == this.rows[j - 1].tiles[i].value && tile == this.rows[j + 1].tiles[i].value)
                        removeThat.Add(new Tuple<Point, bool, int>(new Point(i, j), false, tile));
                }
            }
            for (int i = 1; i < 7; i++) {
                for (int j = 0; j < 8; j += 7) {
                    int tile = this.rows[j].tiles[i].value;
                    if (tile == 0)
                        tile = -10;
                    if (tile == this.rows[j].tiles[i - 1].value && tile == this.rows[j].tiles[i + 1].value)
                        removeThat.Add(new Tuple<Point, bool, int>(new Point(i, j), true, tile));
                }
            }

            return removeThat;
        }

        /// <summary>
        /// Drops every cell of each line once, top row first so that no cell still to drop has
        /// moved, then rescans and recurses until no line remains.
        /// </summary>
        private void updateFall(List<Tuple<Point, bool, int>> remove) {
            // Each centre expands to its two neighbours along the line. Distinct merges cells
            // shared by crossing or overlapping lines, so each cell drops once.
            List<Point> cells = new List<Point>();
            foreach (Tuple<Point, bool, int> point in remove) {
                cells.Add(point.Item1);
                if (!point.Item2) {
                    cells.Add(new Point(point.Item1.X, point.Item1.Y - 1));
                    cells.Add(new Point(point.Item1.X, point.Item1.Y + 1));
                }
                else {
                    cells.Add(new Point(point.Item1.X - 1, point.Item1.Y));
                    cells.Add(new Point(point.Item1.X + 1, point.Item1.Y));
                }
            }
            foreach (Point cell in cells.Distinct().OrderBy(c => c.Y))
                fallDown(cell.X, cell.Y);
            // Dropped and refilled tiles can form new lines, which is why the board is scanned
            // again.
            List<Tuple<Point, bool, int>> removeThat = detect();
            if (removeThat.Count() != 0)
                updateFall(removeThat);
        }

        /// <summary>
        /// Removes (X,Y) by moving every tile above it in column X down one row, then refills row 0
        /// from the queue of rows[X]. For Y=2, row 1 moves to row 2, row 0 moves to row 1, and row
        /// 0 then takes the next queue value. Each 0 written along the way is overwritten.
        /// </summary>
        private void fallDown(int X, int Y) {
            while (Y > 0) {
                Y--;
                this.rows[Y + 1].tiles[X].value = this.rows[Y].tiles[X].value;
                this.rows[Y].tiles[X].value = 0;
            }
            this.rows[Y].tiles[X].value = this.rows[X].getNext();
        }

        /// <summary>
        /// For each interior cell, lists the directions in which moving that tile one step lands it
        /// beside two equal tiles lined up across the move. Direction codes are 3 for left, 1 for
        /// right, 0 for up and 2 for down. A cell can appear once per direction.
        /// </summary>
        public List<Tuple<Point, int>> turnsRemaining() {
            List<Tuple<Point, int>> turns = new List<Tuple<Point, int>>();
                for (int i = 1; i < 7; i++) {
                    for (int j = 1; j < 7; j++) {
                        int tile = this.rows[j].tiles[i].value;
                        if (tile == 0)
                            tile = -10;
                    // Reaching past the edge (index -1 or 8) throws from the List indexer, and the
                    // empty catch ends the checks for this cell, keeping entries already added.
                    // Because && short-circuits, those reads happen only after the nearer
                    // comparison has matched.
                    try {
                        // Each block tests the three ways the target column or row can hold two
                        // equal tiles around the landing spot: both before it, one on either side,
                        // or both after it.
                        if ((tile == rows[j - 1].tiles[i - 1].value && tile == rows[j - 2].tiles[i - 1].value) ||
                            (tile == rows[j - 1].tiles[i - 1].value && tile == rows[j + 1].tiles[i - 1].value) ||
                            (tile == rows[j + 1].tiles[i - 1].value && tile == rows[j + 2].tiles[i - 1].value)) {
                            turns.Add(new Tuple<Point, int>(new Point(i, j), 3));
                        }
                        if ((tile == rows[j - 1].tiles[i + 1].value && tile == rows[j - 2].tiles[i + 1].value) ||
                                (tile == rows[j - 1].tiles[i + 1].value && tile == rows[j + 1].tiles[i + 1].value) ||
                                (tile == rows[j + 1].tiles[i + 1].value && tile == rows[j + 2].tiles[i + 1].value)) {
                            turns.Add(new Tuple<Point, int>(new Point(i, j), 1));
                        }

                        if ((tile == rows[j - 1].tiles[i - 1].value && tile == rows[j - 1].tiles[i - 2].value) ||
                                (tile == rows[j - 1].tiles[i - 1].value && tile == rows[j - 1].tiles[i + 1].value) ||
                                (tile == rows[j - 1].tiles[i + 1].value && tile == rows[j - 1].tiles[i + 2].value)) {
                            turns.Add(new Tuple<Point, int>(new Point(i, j), 0));
                        }
                        if ((tile == rows[j + 1].tiles[i - 1].value && tile == rows[j + 1].tiles[i - 2].value) ||
                                (tile == rows[j + 1].tiles[i - 1].value && tile == rows[j + 1].tiles[i + 1].value) ||
                                (tile == rows[j + 1].tiles[i + 1].value && tile == rows[j + 1].tiles[i + 2].value)) {
                            turns.Add(new Tuple<Point, int>(new Point(i, j), 2));
                        }}
                        catch {
                        }
                    
                    }
                }

            return turns;
        }
    }

}

/*
 * Holds one board row of eight tiles plus a stone queue. Going by GameBoard.fallDown and the
 * preview drawing, the queue refills and previews column X for rows[X], not this row.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace sou_01_interaktivni
{
    class GameBoardRow
    {
        public List<GameBoardTile> tiles { get; set; }
        public List<int> next { get; set; }

        public GameBoardRow()
        {
            tiles = new List<GameBoardTile>();
            for (int i = 0; i < 8; i++)
                tiles.Add(new GameBoardTile());
        }

        /// <summary>
        /// Each character becomes one queue entry, and a character that fails to parse becomes 0.
        /// Any length is accepted.
        /// </summary>
        public void addNext(string text)        //nastavi seznam nasledujicich kamenu
        {
            List<int> nums = new List<int>();
            foreach (char c in text)
            {
                int num;
                int.TryParse(c.ToString(), out num);
                nums.Add(num);
            }
            next = nums;
        }

        public int getNext()                    //vrati dalsi kamen a posune seznam
        {
            // Rotates the queue: the front stone moves to the back, so a queue 1,2,3 yields 1 and
            // becomes 2,3,1. A non-empty queue therefore cycles indefinitely.
            int item = next.First();
            next.RemoveAt(0);
            next.Add(item);
            return item;
        }

        public Color getNextPreview()           //vrati barvu dalsiho prvku pri vykreslovani
        {
            // Uses the same colour mapping as GameBoardTile.getColor and reads the front entry
            // without rotating the queue.
            switch (next.First())
            {
                case 1:
                    return Color.Red;
                case 2:
                    return Color.Green;
                case 3:
                    return Color.Blue;
                case 4:
                    return Color.White;
                case 5:
                    return Color.Yellow;
                case 6:
                    return Color.Purple;
                default:
                    return Color.Black;
            }
        }
    }
}

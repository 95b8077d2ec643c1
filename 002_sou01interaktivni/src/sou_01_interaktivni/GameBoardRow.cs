/*
 * Stores one row's eight tiles and a queue of refill values. GameBoard reads the queue by the
 * row's index to refill the column with that index. getNext rotates the queue instead of emptying
 * it, and getNextPreview shows its head without consuming it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace sou_01_interaktivni {
    class GameBoardRow {
        public GameBoardRow() {
            this.tiles = new List<GameBoardTile>();
            for (int i = 0; i < 8; i++) {
                this.tiles.Add(new GameBoardTile());
            }
        }
        public List<GameBoardTile> tiles { get; set; }
        public List<int> next { get; set; }
        public void addNext(string text) {
            List<int> nums = new List<int>();
            foreach(char c in text) {
                int num;
                // A non-digit adds 0, and digits above 6 are kept as they are.
                int.TryParse(c + "", out num);
                nums.Add(num);
            }
            this.next = nums;
        }
        public int getNext() {
            // Moves the head to the back, so [3,1] returns 3 and becomes [1,3]. An empty queue
            // makes First throw.
            int toReturn = next.First();
            next.RemoveAt(0);
            next.Add(toReturn);
            return toReturn;
        }

        public Color getNextPreview() {
            // Uses the same colours as GameBoardTile.getColor; any value outside 1–6 shows black.
            switch(next.First()) {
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

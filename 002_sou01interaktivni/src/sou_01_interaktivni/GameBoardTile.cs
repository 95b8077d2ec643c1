/*
 * One board cell holding a colour number: 0 is empty and is never matched by detect, 1–6 are the
 * colours getColor maps, and any other value shows as black.
 */
using System.Drawing;

namespace sou_01_interaktivni {
    class GameBoardTile {
        public GameBoardTile() {
            this.value = 0;
        }
        public int value { get; set; }

        public Color getColor() {
            switch (this.value) {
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

/*
 * A single board cell whose value 1 to 6 selects its colour; 0 marks an empty cell.
 */
using System.Drawing;

namespace sou_01_interaktivni
{
    class GameBoardTile
    {
        public int value { get; set; }
        public GameBoardTile()
        {
            value = 0;
        }

        public Color getColor()         //barva podle svojeho cisla
        {
            // Values outside 1 to 6, including the empty 0, are drawn black like the panel
            // background.
            switch (value)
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

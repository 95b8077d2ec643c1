/*
 * Reads a board from vstup.txt and asks turnsRemaining for the swaps that would form a line. It
 * writes the first one to vystup.txt as the tile's column and row followed by the neighbour's
 * column and row, all counted from 1. With no swap, the file is left empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace sou_02_inteligence {
    class Program {
        static void Main(string[] args) {
            sou_01_interaktivni.GameBoard board = new sou_01_interaktivni.GameBoard();
            board.loadForInteligence("vstup.txt");
            List<Tuple<Point,int>> turns=board.turnsRemaining();
            // Creates or truncates the output so it exists even when empty. Close releases the
            // handle before WriteAllText opens the file again.
            File.Create("vystup.txt").Close();
            if(turns.Count()>0) {
                int chosen=0;
                // Turn ((2,3),1) is a move to the right and is written as "3 4 4 4".
                switch(turns[chosen].Item2) {
                    case 0:
                    File.WriteAllText("vystup.txt", (turns[chosen].Item1.X + 1) + " " + (turns[chosen].Item1.Y + 1) + " " + (turns[chosen].Item1.X + 1) + " " + turns[chosen].Item1.Y);
                        break;
                    case 2:
                    File.WriteAllText("vystup.txt", (turns[chosen].Item1.X + 1) + " " + (turns[chosen].Item1.Y + 1) + " " + (turns[chosen].Item1.X + 1) + " " + (turns[chosen].Item1.Y + 2));
                    break;
                    case 1:
                    File.WriteAllText("vystup.txt", (turns[chosen].Item1.X + 1) + " " + (turns[chosen].Item1.Y + 1) + " " + (turns[chosen].Item1.X + 2) + " " + (turns[chosen].Item1.Y + 1));

                    break;
                    case 3:
                    File.WriteAllText("vystup.txt", (turns[chosen].Item1.X + 1) + " " + (turns[chosen].Item1.Y + 1) + " " + (turns[chosen].Item1.X) + " " + (turns[chosen].Item1.Y + 1));
                    
                    break;
                    }
                
            }

        }
    }
}

/*
 * Runs the game window: the board from GameBoard is drawn on myPanel1 as a grid of circles, with a
 * preview row above it showing the next stone for each column. Two clicks on orthogonally adjacent
 * tiles swap them through GameBoard.switchPlaces, which returns the points to add to score. The
 * fields below are the shared game state: gameOver gates clicks and hatches the board, timeLeft
 * drives the optional countdown from timerSec, and help shows hint rectangles until the next
 * click. Painting and clicking agree because both convert between tile and pixel coordinates with
 * PointTileToCoord and PointCoordToTile, which are built on getTileSize and getMargin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace sou_01_interaktivni
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Seconds left in a limited game; 0 means no limit, which updateTitle uses to pick the
        /// title format.
        /// </summary>
        int timeLeft = 0;
        /// <summary>
        /// Starts true, so the board is hatched and clicks are ignored until a start button calls
        /// startGame.
        /// </summary>
        bool gameOver = true;
        int score = 0;
        /// <summary>
        /// Set by the help button and cleared by the next click on the panel.
        /// </summary>
        bool help = false;
        /// <summary>
        /// Pixel gap used as the top margin and subtracted twice from the panel side when sizing
        /// tiles.
        /// </summary>
        int margin = 10;
        GameBoard board = new GameBoard();
        /// <summary>
        /// (-1,-1) means no tile is selected; otherwise it holds the board coordinates of the first
        /// click.
        /// </summary>
        Point selected = new Point(-1, -1);


        public Form1()
        {
            InitializeComponent();

            // Asks for the board file before the form is shown. The load itself happens in
            // openFile_FileOk; a bad file keeps the dialog open and Cancel ends the program.
            loadButton_Click(null, null);
            updateTitle();
        }

        private void myPanel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            for (int y = 0; y < 8; y++)                 //vykresli barvy kamenu
            {
                for (int x = 0; x < 8; x++)
                {
                    // The board is indexed rows[y].tiles[x], so y picks the row and x the tile
                    // within it.
                    using (SolidBrush brush = new SolidBrush(board.rows[y].tiles[x].getColor()))
                        g.FillEllipse(brush, new Rectangle(PointTileToCoord(new Point(x, y)), new Size(getTileSize(), getTileSize())));

                    Pen pen = new Pen(Color.Black, 3);

                    // The selected tile gets a white outline instead of the usual black one.
                    if (selected.X == x && selected.Y == y)
                    {
                        pen.Color = Color.White;
                    }

                    g.DrawEllipse(pen, new Rectangle(PointTileToCoord(new Point(x, y)), new Size(getTileSize(), getTileSize())));
                    pen.Dispose();
                }
            }

            for (int x = 0; x < 8; x++)         //vykresli nasledujici kameny
            {
                // Row -1 is the preview row above the board; rows[x] holds the queue that refills
                // column x, as GameBoard.fallDown uses it.
                Pen pen = new Pen(board.rows[x].getNextPreview(), 3);
                pen.DashPattern = new float[] { 1, 1 };
                // The circle is inset by 3 px on each side so the dashed outline sits inside the
                // cell.
                g.DrawEllipse(pen, new Rectangle(new Point(PointTileToCoord(new Point(x, -1)).X + 3, PointTileToCoord(new Point(x, -1)).Y + 3), new Size(getTileSize() - 6, getTileSize() - 6)));
                pen.Dispose();
            }

            //nakresli nejblizsi tahy

            Pen pen2 = new Pen(Color.White, 1);
            if (help)
            {
                foreach (Tuple<Point, int> turn in board.turnsRemaining())
                {
                    // Item2 is the direction the tile at Item1 moves: 0 up, 1 right, 2 down, 3
                    // left. The rectangle covers the tile and the cell it moves into, so case 0
                    // starts one row higher and is two tiles tall.
                    switch (turn.Item2)
                    {
                        case 0:
                            g.DrawRectangle(pen2, new Rectangle(PointTileToCoord(new Point(turn.Item1.X, turn.Item1.Y - 1)), new Size(getTileSize(), getTileSize() * 2)));
                            break;
                        case 1:
                            g.DrawRectangle(pen2, new Rectangle(PointTileToCoord(new Point(turn.Item1.X, turn.Item1.Y)), new Size(getTileSize() * 2, getTileSize())));
                            break;
                        case 2:
                            g.DrawRectangle(pen2, new Rectangle(PointTileToCoord(new Point(turn.Item1.X, turn.Item1.Y)), new Size(getTileSize(), getTileSize() * 2)));
                            break;
                        case 3:
                            g.DrawRectangle(pen2, new Rectangle(PointTileToCoord(new Point(turn.Item1.X - 1, turn.Item1.Y)), new Size(getTileSize() * 2, getTileSize())));
                            break;
                    }
                }
            }
            pen2.Dispose();

            if (gameOver)
            {
                using (HatchBrush hatch = new HatchBrush(HatchStyle.Percent70, Color.Transparent, Color.White))
                    g.FillRectangle(hatch, 0, 0, myPanel1.Width, myPanel1.Height);
            }
        }

        private void myPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            if (!gameOver)
            {

                Point pointOnTile = PointCoordToTile(e.Location);
                if (pointOnTile.X >= 0 && pointOnTile.X < 8 && pointOnTile.Y >= 0 && pointOnTile.Y < 8)     //klik bod v ciselnici
                {
                    if (selected.X == -1)
                    {
                        selected = pointOnTile;
                    }
                    else
                    {
                        // Only orthogonal neighbours swap; a diagonal click or a second click on
                        // the same tile just clears the selection below. switchPlaces returns 0
                        // when the swap makes no line, so the score does not change.
                        if (Math.Abs(selected.X - pointOnTile.X) == 1 && Math.Abs(selected.Y - pointOnTile.Y) == 0 || Math.Abs(selected.X - pointOnTile.X) == 0 && Math.Abs(selected.Y - pointOnTile.Y) == 1)
                        {
                            score += board.switchPlaces(selected, pointOnTile);

                        }

                        // Any second click clears the selection, whether or not a swap happened,
                        // and then the end check runs.
                        selected = new Point(-1, -1);
                        checkGameEnd();                 //kontrola konce hry
                    }
                }
            }
            // These run on every click, including after the game is over. Invalidate only queues a
            // repaint, so that repaint already sees help cleared and the hints disappear.
            myPanel1.Invalidate();
            updateTitle();
            help = false;
        }

        private void timerSec_Tick(object sender, EventArgs e)          //tikani casovace kazdou sekundu
        {
            timeLeft--;
            updateTitle();
            // The title update above has already switched to the score-only format at zero,
            // because timeLeft is no longer positive.
            if (timeLeft <= 0)
            {
                timerSec.Stop();
                gameOver = true;
                myPanel1.Invalidate();
                MessageBox.Show("Čas vypršel!");
            }
        }

        private void updateTitle()
        {
            if (gameOver)
            {
                Text = "Jewels";
            }
            else
            {
                if (timeLeft > 0)           //hra s limitem
                {
                    // Shows minutes and the remaining seconds without zero padding, so 125 s
                    // appears as 2:5.
                    Text = "Jewels - skóre " + score + " - zbývající čas " + (timeLeft / 60).ToString() + ":" + (timeLeft - (timeLeft / 60 * 60)).ToString();
                }
                else                            //hra bez limitu
                {
                    Text = "Jewels - skóre " + score;
                }
            }
        }

        private void startLimitButton_Click(object sender, EventArgs e)         //start s limitem
        {
            // The expected format is minutes:seconds, so "1:30" gives 90 seconds. A part that
            // fails to parse counts as 0. If there is not exactly one colon, or both parts are 0,
            // the timer is not started and the game runs without a limit.
            string[] limitTextArr = limitText.Text.Split(':');
            if (limitTextArr.Length == 2)
            {
                int min, sec;
                int.TryParse(limitTextArr[0], out min);
                int.TryParse(limitTextArr[1], out sec);
                if (min + sec > 0)
                {
                    timeLeft = min * 60 + sec;
                    updateTitle();
                    timerSec.Start();
                }
            }
            startGame();
        }

        private void openFile_FileOk(object sender, CancelEventArgs e)          //nacteni hraciho pole
        {
            if (!board.load(openFile.FileName))
            {
                MessageBox.Show("Chyba souboru!");
                e.Cancel = true;                                                    //dialog zustane otevreny pro jiny soubor
            }
        }

        private void loadButton_Click(object sender, EventArgs e)               //otevreni soboru
        {
            if (openFile.ShowDialog() != DialogResult.OK) Environment.Exit(0);     //bez hraciho pole neni co hrat
        }


        //pocitani pozic


        private Point PointCoordToTile(Point p)             //souradnice na herni body 
        {
            // Inverse of PointTileToCoord: division by the tile size, then minus one row for the
            // preview row. X rounds down, so a click left of the board gives a negative column.
            return new Point((int)Math.Floor((p.X - getMargin(true)) / (double)getTileSize()), (p.Y - getMargin(false)) / getTileSize() - 1);
        }

        /// <summary>
        /// Row -1 maps to the top margin and row 0 to one tile lower, which leaves room for the
        /// preview row. Example with tile size 52 and left margin 82: tile (2,1) starts at (186,
        /// 114).
        /// </summary>
        private Point PointTileToCoord(Point p)             //herni body na souradnici
        {
            return new Point(getMargin(true) + p.X * getTileSize(), getMargin(false) + (p.Y + 1) * getTileSize());
        }

        private int getMargin(bool LeftRight)               //velikost marginu v ablasti herniho pole
        {
            // Horizontal offset of column 0 is (width - height + tile size) / 2. At the designer
            // size 608×495 with tile 52 this is (608 - 495 + 52) / 2 = 82.
            if (LeftRight) return (myPanel1.Width - myPanel1.Height + getTileSize()) / 2;
            else return margin;
        }

        private int getTileSize()                           //velikost stran policok v herni ploche
        {
            // The board needs 8 tiles across and 9 down (8 rows plus the preview row). For 608×495
            // the height branch gives (495 - 20) / 9 = 52.
            if (myPanel1.Width < myPanel1.Height) return (myPanel1.Width - 2 * margin) / 8;
            else return (myPanel1.Height - 2 * margin) / 9;
        }

        private void myPanel1_SizeChanged(object sender, EventArgs e)
        {
            // Tile size and margins are recomputed from the panel size on every paint, so a resize
            // only needs a repaint.
            myPanel1.Invalidate();
        }

        private void startNolimitButton_Click(object sender, EventArgs e)           //start bez limitu
        {
            startGame();
        }


        private void startGame()
        {
            gameOver = false;
            // Resets the score and flags only; the board keeps its current stones.
            score = 0;
            myPanel1.Invalidate();
            updateTitle();
        }

        private void helpButton_Click(object sender, EventArgs e)                   //zobrazeni moznych tahu
        {
            help = true;
            myPanel1.Invalidate();
        }

        private void checkGameEnd()                                                 //kontrola konce hry
        {
            // Uses the same move list as the help overlay, so the game ends exactly when no hint
            // would be shown.
            if (board.turnsRemaining().Count() == 0)
            {
                gameOver = true;
                timerSec.Stop();                    //odpocet konci s hrou
                // Zeroing timeLeft keeps a later untimed start from showing the old countdown in
                // the title.
                timeLeft = 0;
                myPanel1.Invalidate();
                MessageBox.Show("Už nelze provést žádný tah!");
            }
        }
    }
}

/*
 * A two-player console tic-tac-toe game, played as a match of repeated games with a running score.
 * Main calls display, which runs start and then play on one instance, because start stores the two
 * names in the players field and play reads them. start draws the banners and a numbered key grid
 * at column 123. play loops over games through the replay label: it reads box numbers into a
 * nine-cell array, redraws the board through grid, gridMarkRow and check, tests the eight lines,
 * marks the winning line, and updates the score kept in res. All drawing uses fixed cursor
 * positions, so the layout depends on a wide console buffer.
 */
using System;
using System.Linq;

namespace ConsoleApplication11
{
    public class TicTacToe
    {
        
        /// <summary>
        /// Draws the top banner, asks for both names and stores them in players, then draws the
        /// bottom banner at row 42 and the key grid. The key grid is nine rows at column 123, rows
        /// 9 to 17, showing box numbers 1 to 9 in the same layout as the board.
        /// </summary>
        private void start()
        {
            Console.ForegroundColor = ConsoleColor.Blue;
            // Each banner line is 168 characters wide, so on a console that wide each loop fills
            // exactly one row.
            for(int i=0;i<168;i++)
            {
                Console.Write("*");
            }
            Console.ForegroundColor = ConsoleColor.Red;
            for (int i = 0; i < 168; i++)
            {
                Console.Write("$");
            }
            Console.Write("\n\t\t\t\t\t\t\t\t\t  ");
            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.WriteLine("TIC TAC TOE");
            Console.Write("\n\t\t\t\t\t\t\t\t  ");
            Console.Write("Please Enter Names of Players\n\t\t\t\t\t\t\t\t  Player 1 : ");
            players[0] = Console.ReadLine();
            Console.Write("\t\t\t\t\t\t\t\t  ");
            Console.Write("Player 2 : ");
            players[1] = Console.ReadLine();
            Console.Write("\n\t\t\t\t\t\t\t  ");
            Console.WriteLine("Type Box Number to Enter Your Choice        ------->        ");
            Console.SetCursorPosition(58, 14);
            Console.Write("First Chance is swapped after every game.");


           // The key-grid helpers read no instance state, so a separate instance works as well as
           // this one for drawing.
           TicTacToe t = new TicTacToe();
            Console.SetCursorPosition(0, 42);
            Console.ForegroundColor = ConsoleColor.Red;
            for (int i = 0; i < 168; i++)
            {
                Console.Write("$");
            }
            Console.ForegroundColor = ConsoleColor.Blue;
            for (int i = 0; i < 168; i++)
            {
                Console.Write("*");
            }
            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.SetCursorPosition(123, 9);
            t.guideBlankRow();
            Console.SetCursorPosition(123, 10);
            t.guideNumberRow(0);
            Console.SetCursorPosition(123, 11);
            t.guideLineRow();
            Console.SetCursorPosition(123, 12);
            t.guideBlankRow();
            Console.SetCursorPosition(123, 13);
            t.guideNumberRow(3);
            Console.SetCursorPosition(123, 14);
            t.guideLineRow();
            Console.SetCursorPosition(123, 15);
            t.guideBlankRow();
            Console.SetCursorPosition(123, 16);
            t.guideNumberRow(6);
            Console.SetCursorPosition(123, 17);
            t.guideBlankRow();


        }

       private void guideLineRow()
        {
            Console.Write("_____|_____|_____");
        }

        /// <summary>
        /// Prints one key row of three consecutive box numbers starting at x + 1; for x = 3 it
        /// prints "  4  |  5  |  6".
        /// </summary>
        private void guideNumberRow(int x)
        {
            Console.Write("  {0}  |", (x + 1));
            Console.Write("  {0}  |", (x + 2));
            Console.Write("  {0}", (x + 3));

        }

       private void guideBlankRow()
        {
            Console.Write("     |     | ");
        }

        /// <summary>
        /// Runs games until the reply to the replay prompt does not start with y or Y, then
        /// announces the overall result from the win counts.
        /// </summary>
        public void play()
        {
            /* --------------------
             * matrix = 0 - Blank Place 
             * matrix = 1 - X
             * matrix = 2 - O
              */

            int[] matrix = new int[9];
            // 0 means no line is complete; 1 to 3 are the rows top to bottom, 4 to 6 the columns
            // left to right, 7 the diagonal of boxes 1-5-9 and 8 the diagonal of boxes 3-5-7.
            int win_flag;
            // The match score: res[0] counts wins of the first name entered, res[1] wins of the
            // second name, res[2] draws.
            int[] res = new int[3];
            // Declared before the replay label, so it carries over between games and decides who
            // opens the next one.
            int chance = 1;                              // chance == 1 means palyer 1st  ,chance ==2 means player 2nd


        // Jumping back here clears only the board, so res and chance carry over from the game
        // before.
        replay:
            for (int i = 0; i < 9; i++)
            {
                matrix[i] = 0;
            }

            TicTacToe t = new TicTacToe();
            t.grid(ref matrix);
            Console.SetCursorPosition(138, 20);
            Console.Write("SCORE");
            Console.SetCursorPosition(126, 21);
            Console.Write("--------------------------------");
            Console.SetCursorPosition(122, 22);
            Console.Write(" {0}", players[0]);
            Console.SetCursorPosition(138, 22);
            Console.Write("DRAWS");
            Console.SetCursorPosition(148, 22);
            Console.Write(" {0}", players[1]);
            t.score(ref res);
           
            // Holds the box number typed by the player, 1 to 9, so choice - 1 is the index into
            // matrix.
            int choice;                                   // to take input from player
            win_flag = 0;
            int move;

            // start game--------

            for (move = 0; move < 9; move++)
            {


                // Blanks the name area before the current name is written, so a shorter name does
                // not leave letters from the previous one on screen.
                Console.SetCursorPosition(23, 20); Console.Write("                            "); // for blank space
                Console.SetCursorPosition(7, 20); Console.Write("CHANCE  --->   ");
                Console.ForegroundColor = ConsoleColor.Magenta;
                Console.Write("{0}", players[chance - 1]);
                Console.ForegroundColor = ConsoleColor.Cyan;
                Console.SetCursorPosition(7, 22); Console.Write("Enter Choice ---> ");
                // The prompt text is 18 characters long and starts at column 7, so input begins at
                // column 25; anything that is not a whole number from 1 to 9 is erased there and
                // the prompt waits again.
                while (!int.TryParse(Console.ReadLine(), out choice) || choice < 1 || choice > 9)
                {
                    Console.SetCursorPosition(25, 22); Console.Write("   ");
                    Console.SetCursorPosition(25, 22);
                }

                // Removes an earlier overwrite warning and the typed digits before the move is
                // handled.
                Console.SetCursorPosition(7, 23); Console.Write("                                       ");
                Console.SetCursorPosition(25, 22); Console.Write("   ");


                // input process--------- 

                if (matrix[choice - 1] == 0)                                              // want to fill at empty space
                {

                    // Player 1 always places X (1) and player 2 always places O (2), whoever
                    // opened the game.
                    if (chance == 1)
                        matrix[choice - 1] = 1;
                    else
                        matrix[choice - 1] = 2;

                    t.grid(ref matrix);
                    Console.ForegroundColor = ConsoleColor.Cyan;
                }
                else                                                                      // overwrite not allowed and chances is swapped
                {
                    // Undoes this iteration's count and flips chance, so the flip at the bottom of
                    // the loop flips it back. The same player then moves again, and the parity of
                    // move still matches the player to move.
                    move--;

                    if (chance == 1)
                        chance = 2;
                    else
                        chance = 1;

                    Console.ForegroundColor = ConsoleColor.DarkMagenta;
                    Console.SetCursorPosition(7, 23);
                    Console.Write("Don't Overwrite,Please Enter Again!!!");
                    Console.SetCursorPosition(26, 22);
                    Console.Write(" ");

                    Console.ForegroundColor = ConsoleColor.Cyan;
                }

                // win checking logic-----------
                if (move >= 4)
                {
                    // Checking starts at move index 4, the fifth mark, because that is the
                    // earliest point at which one player can have three marks. Each test also
                    // requires the middle cell to be nonzero so that three empty cells do not
                    // count. The break skips the turn swap at the bottom, so chance still names
                    // the player who just moved.
                    if ((matrix[0] == matrix[1]) && (matrix[1] == matrix[2]) && matrix[1] != 0)
                    {
                        win_flag = 1; break;
                    }

                    else if ((matrix[3] == matrix[4]) && (matrix[4] == matrix[5]) && matrix[4] != 0)
                    {
                        win_flag = 2; break;
                    }
                    else if ((matrix[6] == matrix[7]) && (matrix[7] == matrix[8]) && matrix[7] != 0)
                    {
                        win_flag = 3; break;
                    }
                    else if ((matrix[0] == matrix[3]) && (matrix[3] == matrix[6]) && matrix[3] != 0)
                    {
                        win_flag = 4; break;
                    }
                    else if ((matrix[1] == matrix[4]) && (matrix[4] == matrix[7]) && matrix[4] != 0)
                    {
                        win_flag = 5; break;
                    }
                    else if ((matrix[2] == matrix[5]) && (matrix[5] == matrix[8]) && matrix[5] != 0)
                    {
                        win_flag = 6; break;
                    }
                    else if ((matrix[0] == matrix[4]) && (matrix[4] == matrix[8]) && matrix[4] != 0)
                    {
                        win_flag = 7; break;
                    }
                    else if ((matrix[2] == matrix[4]) && (matrix[4] == matrix[6]) && matrix[4] != 0)
                    {
                        win_flag = 8;
                        break;
                    }
                  }

                // Passes the turn. After nine moves with no line, the opener has been flipped nine
                // times, so chance names the other player.
                if (chance == 1)
                    chance = 2;
                else
                    chance = 1;
            }

            // After a win this flip leaves chance naming the loser. After a full board it leaves
            // chance naming the player who opened the game.
            if (chance == 1)
                chance = 2;
            else
                chance = 1;

            if (win_flag == 0)                                    // in case of draw (no one wins)
            {
                // A draw needs one more flip so that the player who moved second in this game
                // opens the next one.
                if (chance == 1)
                    chance = 2;
                else
                    chance = 1;
                Console.SetCursorPosition(120, 30);
                Console.ForegroundColor = ConsoleColor.Green;
                Console.Write("DRAW!!!!");
                Console.ForegroundColor = ConsoleColor.Cyan;

            }
            else                                                 // show the winning line
            {
                // chance holds the loser here, and chance % 2 picks the winner's index: loser 1
                // gives players[1], loser 2 gives players[0].
                Console.SetCursorPosition(120, 30); Console.ForegroundColor = ConsoleColor.Green; Console.Write("{0} WINS !!!!!", players[(chance % 2)]);
                // The loser's number chooses the line colour, so a win by player 2 is drawn in
                // blue and a win by player 1 in red.
                if (chance == 1)
                {
                    Console.ForegroundColor = ConsoleColor.Blue;
                }
                else
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                }

                if (win_flag == 1)
                {
                    // Marks the top row: a line of underscores across row 21, then segments on
                    // mark row 22. The segments leave columns 54, 64 and 74 untouched so the three
                    // marks stay visible.
                    Console.SetCursorPosition(50, 21); Console.Write("_________");
                    Console.SetCursorPosition(60, 21); Console.Write("_________");
                    Console.SetCursorPosition(70, 21); Console.Write("_________");
                    Console.SetCursorPosition(50, 22); Console.Write("____");
                    Console.SetCursorPosition(55, 22); Console.Write("____");
                    Console.SetCursorPosition(60, 22); Console.Write("____");
                    Console.SetCursorPosition(65, 22); Console.Write("____");
                    Console.SetCursorPosition(70, 22); Console.Write("____");
                    Console.SetCursorPosition(75, 22); Console.Write("____");
                    

                }
                else if (win_flag == 2)
                {
                    Console.SetCursorPosition(50, 26); Console.Write("_________");
                    Console.SetCursorPosition(60, 26); Console.Write("_________");
                    Console.SetCursorPosition(70, 26); Console.Write("_________");
                    Console.SetCursorPosition(50, 27); Console.Write("____");
                    Console.SetCursorPosition(55, 27); Console.Write("____");
                    Console.SetCursorPosition(60, 27); Console.Write("____");
                    Console.SetCursorPosition(65, 27); Console.Write("____");
                    Console.SetCursorPosition(70, 27); Console.Write("____");
                    Console.SetCursorPosition(75, 27); Console.Write("____");

                }
                else if (win_flag == 3)
                {
                    Console.SetCursorPosition(50, 31); Console.Write("_________");
                    Console.SetCursorPosition(60, 31); Console.Write("_________");
                    Console.SetCursorPosition(70, 31); Console.Write("_________");
                    Console.SetCursorPosition(50, 32); Console.Write("____");
                    Console.SetCursorPosition(55, 32); Console.Write("____");
                    Console.SetCursorPosition(60, 32); Console.Write("____");
                    Console.SetCursorPosition(65, 32); Console.Write("____");
                    Console.SetCursorPosition(70, 32); Console.Write("____");
                    Console.SetCursorPosition(75, 32); Console.Write("____");
                }


                else if (win_flag == 4)
                {
                    // Columns are marked with a pair of bars one column either side of the marks,
                    // at columns 53 and 55, on all 15 board rows from 20 to 34.
                    int x = 54, y = 20;
                    for (int i = 0; i < 15; i++)
                    {
                        Console.SetCursorPosition((x - 1), y); Console.Write("|");
                        Console.SetCursorPosition((x + 1), y); Console.Write("|");
                        y++;
                    }
                }

                else if (win_flag == 5)
                {
                    int x = 64, y = 20;
                    for (int i = 0; i < 15; i++)
                    {
                        Console.SetCursorPosition((x - 1), y); Console.Write("|");
                        Console.SetCursorPosition((x + 1), y); Console.Write("|");
                        y++;
                    }

                }

                else if (win_flag == 6)
                {
                    int x = 74, y = 20;
                    for (int i = 0; i < 15; i++)
                    {
                        Console.SetCursorPosition((x - 1), y); Console.Write("|");
                        Console.SetCursorPosition((x + 1), y); Console.Write("|");
                        y++;
                    }
                }
                else if (win_flag == 7)
                {
                    // Moves two columns right per row from column 49, writing at x and x + 2. On
                    // row 22 x is 53, so the slashes at 53 and 55 bracket box 1. Rows 27 and 32
                    // bracket columns 64 and 74 in the same way.
                    int x = 49, y = 20;
                    for (int i = 0; i < 15; i++)
                    {
                        Console.SetCursorPosition(x, y); Console.Write("\\");
                        Console.SetCursorPosition((x + 2), y); Console.Write("\\");
                        x += 2;
                        y++;
                    }
                }
                else if (win_flag == 8)
                {
                    // Mirror of the other diagonal: moving left from column 79 and writing at x
                    // and x - 2, row 22 gets slashes at 75 and 73 around box 3.
                    int x = 79, y = 20;
                    for (int i = 0; i < 15; i++)
                    {
                        Console.SetCursorPosition(x, y); Console.Write("/");
                        Console.SetCursorPosition((x - 2), y); Console.Write("/");
                        x -= 2;
                        y++;
                    }
                }
                Console.ForegroundColor = ConsoleColor.Cyan;
            }


            // updating the score , NOTE :- res[0] = score of player 1

            if (win_flag == 0)
                res[2]++;
            else if (chance == 2)
                res[0]++;
            else
                res[1]++;


            // Update the score
            t.score(ref res);
            // Example: player 1 opened and player 2 won on move index 5. chance is 1 after the
            // earlier flip, and 3 - 1 = 2, so player 2 opens the next game. A win on an even index
            // was made by the opener, and chance already names the other player.
            if (win_flag != 0 && move % 2 == 1)           // the player who went second won: swap once more so the first chance is swapped
                chance = 3 - chance;



            Console.SetCursorPosition(115, 33);
            Console.Write("PRESS 'Y' TO PLAY ONE MORE GAME : ");
            String input = Console.ReadLine();


            // Wipes the result message and the prompt so the next game or the final message starts
            // on blank rows.
            Console.SetCursorPosition(120, 30); Console.Write("                                         ");
            Console.SetCursorPosition(115, 33); Console.Write("                                         ");




            // Only the first character is tested, so "yes" also replays; an empty line ends the
            // match.
            if (!string.IsNullOrEmpty(input) && (input[0] == 'y' || input[0] == 'Y'))
                goto replay;
            

            //---when user don't want to continue-----
            Console.SetCursorPosition(80, 33); Console.Write("                                         ");
            Console.ForegroundColor = ConsoleColor.Green;

            String f;
            // The overall result compares wins only; draws in res[2] do not affect it. The message
            // is written at the cursor position left by the clearing write above.
            if (res[0] == res[1])
                f = "MATCH ENDS IN A DRAW !!!!!!!!";
            else if ((res[0] > res[1]))
            {
                f = players[0];
                f = f + " WINS THE MATCH";
            }
            else
            {
                f = players[1];
                f = f + " WINS THE MATCH";
            }
            Console.Write(f);




        }

        /// <summary>
        /// Wipes score row 24 from column 125, then writes player 1's wins, the draws and player
        /// 2's wins under the headers drawn on row 22 by play.
        /// </summary>
        private void score(ref int[] res)
        {
            Console.SetCursorPosition(125, 24); Console.Write("                                                                   ");
            Console.SetCursorPosition(125, 24); Console.Write("{0}", res[0]);
            Console.SetCursorPosition(141, 24); Console.Write("{0}", res[2]);
            Console.SetCursorPosition(154, 24); Console.Write("{0}", res[1]);
        }
        /// <summary>
        /// Filled by start and read by play; the two must run on the same instance, as display
        /// arranges.
        /// </summary>
        public string[] players=new string[2];
        /// <summary>
        /// Redraws the whole 15-row board from row 20 to row 34 out of ar. Mark rows are drawn at
        /// rows 22, 27 and 32 starting at column 50, with first box indices 0, 3 and 6; spacer rows
        /// start at column 48.
        /// </summary>
        public void grid(ref int[] ar)
        {
         
            TicTacToe t = new TicTacToe();
            Console.SetCursorPosition(48, 20);
            t.gridBlankRow();
            Console.SetCursorPosition(48, 21);
            t.gridBlankRow();
            Console.SetCursorPosition(50, 22);
            t.gridMarkRow(ref ar, 0);//1
            Console.SetCursorPosition(48, 23);
            t.gridBlankRow();
            Console.SetCursorPosition(50, 24);
            t.gridLineRow();
            Console.SetCursorPosition(48, 25);
            t.gridBlankRow();
            Console.SetCursorPosition(48, 26);
            t.gridBlankRow();
            Console.SetCursorPosition(50, 27);
            t.gridMarkRow(ref ar, 3);//4
            Console.SetCursorPosition(48, 28);
            t.gridBlankRow();
            Console.SetCursorPosition(50, 29);
            t.gridLineRow();
            Console.SetCursorPosition(48, 30);
            t.gridBlankRow();
            Console.SetCursorPosition(48, 31);
            t.gridBlankRow();
            Console.SetCursorPosition(50, 32);
            t.gridMarkRow(ref ar, 6);//7
            Console.SetCursorPosition(48, 33);
            t.gridBlankRow();
            Console.SetCursorPosition(48, 34);
            t.gridBlankRow();



        }

        private void gridBlankRow()
        {
            Console.Write("           |         |           ");
        }

        /// <summary>
        /// Writes boxes pos, pos + 1 and pos + 2 in a 30-character row. Starting at column 50, the
        /// marks land at columns 54, 64 and 74, the positions the winning-line drawings in play
        /// rely on.
        /// </summary>
        public void gridMarkRow(ref int[] arr,int pos)
        {
            TicTacToe t = new TicTacToe();
            Console.Write("    ");
            t.check(ref arr[pos]);
            Console.Write("    |");
            Console.Write("    ");
            t.check(ref arr[pos + 1]);
            Console.Write("    |    ");
            t.check(ref arr[pos + 2]);
            Console.Write("     ");


        }

        private void gridLineRow()
        {
            Console.Write("_________|_________|_________ ");
        }

        /// <summary>
        /// Writes exactly one character for each cell, a blank for 0, X for 1 and O for any other
        /// value, so the board's columns stay aligned.
        /// </summary>
        private void check(ref int box)
        {
            if(box==0)
            { Console.Write(" "); }
            else if (box == 1)
            { Console.Write("X"); }
            else
                Console.Write("O");
        }

        /// <summary>
        /// Runs start and play on one new instance so the names entered in start reach play. The
        /// final ReadLine keeps the last message on screen until Enter is pressed.
        /// </summary>
        private void display()
        {
            TicTacToe t = new TicTacToe();
            t.start();
            t.play();
            Console.ReadLine();
        }

        static void Main(string[] args)
        {
            Console.ForegroundColor = ConsoleColor.White;
            // The layout uses columns beyond 150 and row 42. Console.SetCursorPosition throws
            // ArgumentOutOfRangeException when the position lies outside the buffer, so the window
            // needs to be large.
            Console.WriteLine("\t\t\t\t\tPLEASE MAXIMIZE THIS WINDOW");


            Console.WriteLine("\n");
            TicTacToe t = new TicTacToe();
            t.display();

        }

    }
}

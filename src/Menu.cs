/*
 * A cursor-driven menu of up to 100 rows in 3 columns, where an empty string marks an unused cell.
 * UpDown or VisualMode fill the choices, SetDesc attaches up to four description lines to each
 * cell, and MenuControl moves the cursor through current (row, column) on each button press. It
 * records the picked item in myChoice and myChoiceVar. Every array is built in Reset, which the
 * constructor and VisualMode call, so it must run before any other member is used.
 */
using System;

namespace Epiphany_in_Spaaace
{
    class Menu
    {
        public int x1;
        public int y1;
        public int size;
        public int type;
        /// <summary>
        /// current[0] is the row and current[1] is the column into choices.
        /// </summary>
        public int[] current;
        public int topChoice;
        public int bottomChoice;
        /// <summary>
        /// Indexed [row, column]. Navigation stops at the first "" found, so items in a column must
        /// be contiguous from row 0.
        /// </summary>
        public String[,] choices;
        public String myChoice;
        public int myChoiceVar;
        /// <summary>
        /// Indexed [row, column, line], with up to four description lines per cell.
        /// </summary>
        public String[,,] choicesDesc;
        public bool visual;

        /// <summary>
        /// Fills column 0 with the labels "0" to firstRow-1 and column 1 with "0" to secondRow-1,
        /// then places the cursor at row 0 of column startRow. For example, (0, 3, 2) makes column
        /// 0 hold "0","1","2" and column 1 hold "0","1".
        /// </summary>
        public void VisualMode(int startRow, int firstRow, int secondRow)
        {
            Reset();
            visual = true;
            current[0] = 0;
            current[1] = startRow;
            for (int i = 0; i < firstRow; i++)
            {
                choices[i, 0] = Convert.ToString(i);
            }
            for (int i = 0; i < secondRow; i++)
            {
                choices[i, 1] = Convert.ToString(i);
            }
        }
        /// <summary>
        /// Only mode 1 is handled: it sets rows 0 to 3 of column 0. Any other mode changes nothing.
        /// </summary>
        public void DetermineDesc(int mode)
        {
            switch (mode)
            {
                case 1: //main. start, continue, recruit, options
                    SetDesc(0, "Play through an exciting chapter in the book of Molly!", "You have completed 5/14 chapters.");
                    SetDesc(1, "To unlock this mode, finish 2 more story chapters.");
                    SetDesc(2, "Saving not implemented yet.");
                    SetDesc(3, "Go back to the title screen.");
                    break;
            }
        }
        /// <summary>
        /// Overloads with (a, b) write row a, column b. Overloads with only a write column 0. Lines
        /// not passed keep their previous value, which is "" after Reset.
        /// </summary>
        public void SetDesc(int a, int b, String s1, String s2, String s3, String s4)
        {
            choicesDesc[a, b, 0] = s1;
            choicesDesc[a, b, 1] = s2;
            choicesDesc[a, b, 2] = s3;
            choicesDesc[a, b, 3] = s4;
        }
        public void SetDesc(int a, int b, String s1, String s2, String s3)
        {
            choicesDesc[a, b, 0] = s1;
            choicesDesc[a, b, 1] = s2;
            choicesDesc[a, b, 2] = s3;
        }
        public void SetDesc(int a, int b, String s1, String s2)
        {
            choicesDesc[a, b, 0] = s1;
            choicesDesc[a, b, 1] = s2;
        }
        public void SetDesc(int a, int b, String s1)
        {
            choicesDesc[a, b, 0] = s1;
        }
        public void SetDesc(int a, String s1, String s2, String s3, String s4)
        {
            choicesDesc[a, 0, 0] = s1;
            choicesDesc[a, 0, 1] = s2;
            choicesDesc[a, 0, 2] = s3;
            choicesDesc[a, 0, 3] = s4;
        }
        public void SetDesc(int a, String s1, String s2, String s3)
        {
            choicesDesc[a, 0, 0] = s1;
            choicesDesc[a, 0, 1] = s2;
            choicesDesc[a, 0, 2] = s3;
        }
        public void SetDesc(int a, String s1, String s2)
        {
            choicesDesc[a, 0, 0] = s1;
            choicesDesc[a, 0, 1] = s2;
        }
        public void SetDesc(int a, String s1)
        {
            choicesDesc[a, 0, 0] = s1;
        }
        /// <summary>
        /// Fills column 0 from row 0 down. Rows past the arguments keep whatever they held, so
        /// after a longer list a shorter call leaves the old trailing items reachable unless Reset
        /// ran first.
        /// </summary>
        public void UpDown(String a, String b, String c, String d, String e, String f, String g)
        {
            choices[0, 0] = a;
            choices[1, 0] = b;
            choices[2, 0] = c;
            choices[3, 0] = d;
            choices[4, 0] = e;
            choices[5, 0] = f;
            choices[6, 0] = g;
        }
        public void UpDown(String a, String b, String c, String d, String e, String f)
        {
            choices[0, 0] = a;
            choices[1, 0] = b;
            choices[2, 0] = c;
            choices[3, 0] = d;
            choices[4, 0] = e;
            choices[5, 0] = f;
        }
        public void UpDown(String a, String b, String c, String d, String e)
        {
            choices[0, 0] = a;
            choices[1, 0] = b;
            choices[2, 0] = c;
            choices[3, 0] = d;
            choices[4, 0] = e;
        }
        public void UpDown(String a, String b, String c, String d)
        {
            choices[0, 0] = a;
            choices[1, 0] = b;
            choices[2, 0] = c;
            choices[3, 0] = d;
        }
        public void UpDown(String a, String b, String c)
        {
            choices[0, 0] = a;
            choices[1, 0] = b;
            choices[2, 0] = c;
        }
        public void UpDown(String a, String b)
        {
            choices[0, 0] = a;
            choices[1, 0] = b;
        }
        public void UpDown(String a)
        {
            choices[0, 0] = a;
        }
        public void MenuControl(String input)
        {
            switch (input)
            {
                case "Up":
                    // Up from row 0 wraps around: it jumps to row 99 and walks upward to the last
                    // non-empty row of the column. With items at rows 0 to 2, Up from row 0 lands
                    // on row 2.
                    if (current[0] == 0)
                    {
                        current[0] = 99;
                        while (choices[current[0], current[1]] == "")
                        {
                            current[0] -= 1;
                        }
                    }
                    else current[0] -= 1;
                    break;
                case "Down":
                    // Down from the last item wraps to row 0. With items at rows 0 to 2, Down from
                    // row 2 finds row 3 empty and resets to row 0.
                    if (current[0] == 99)
                    {
                        current[0] = 0;
                    }
                    else
                    {
                        current[0] += 1;
                        if (choices[current[0], current[1]] == "")
                        {
                            current[0] = 0;
                        }
                    }
                    break;
                case "Left":
                    // Left and Right act the same: each toggles between columns 0 and 1, only in
                    // visual mode and only if the target column's row 0 is filled.
                    if (visual)
                    {
                        if (current[1] == 0 && choices[0, 1] != "")
                        {
                            current[1] = 1;
                            // If the new column is shorter, the row is pulled up to its last item.
                            // From row 4 of a five-item column 0, moving to a three-item column 1
                            // walks rows 4 and 3 to land on row 2.
                            while (choices[current[0], current[1]] == "")
                            {
                                current[0] -= 1;
                            }
                        }
                        else if (current[1] == 1 && choices[0, 0] != "")
                        {
                            current[1] = 0;
                            while (choices[current[0], current[1]] == "")
                            {
                                current[0] -= 1;
                            }
                        }
                    }
                    break;
                case "Right":
                    if (visual)
                    {
                        if (current[1] == 0 && choices[0, 1] != "")
                        {
                            current[1] = 1;
                            while (choices[current[0], current[1]] == "")
                            {
                                current[0] -= 1;
                            }
                        }
                        else if (current[1] == 1 && choices[0, 0] != "")
                        {
                            current[1] = 0;
                            while (choices[current[0], current[1]] == "")
                            {
                                current[0] -= 1;
                            }
                        }
                    }
                    break;
                case "A":
                    // myChoiceVar keeps the row index. For B, X and Y it is left unchanged and
                    // only myChoice is set.
                    myChoice = choices[current[0], current[1]];
                    myChoiceVar = current[0];
                    break;
                case "B":
                    myChoice = "Cancel";
                    break;
                case "X":
                    myChoice = "X";
                    break;
                case "Y":
                    myChoice = "Y";
                    break;
            }
        }
        public void Reset()
        {
            x1 = 0;
            y1 = 0;
            size = 0;
            current = new int[2];
            current[0] = 0;
            current[1] = 0;
            topChoice = 0;
            bottomChoice = 0;
            // The 100-row size is what the Up wrap's starting row of 99 relies on.
            choices = new String[100, 3];
            choicesDesc = new String[100, 3, 4];
            type = 0;
            for (int i = 0; i < 100; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    choices[i, j] = "";
                }
            }
            for (int i = 0; i < 100; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    for (int x = 0; x < 4; x++)
                        choicesDesc[i, j, x] = "";
                }
            }
            myChoice = "";
            myChoiceVar = 0;
            visual = false;
        }
        /// <summary>
        /// Reset builds the arrays, so the menu is usable right after construction.
        /// </summary>
        public Menu()
        {
            Reset();
        }
    }
}

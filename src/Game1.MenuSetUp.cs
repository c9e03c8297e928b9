/*
 * Wraps menu description text into lines that fit a box on screen, clears the description boxes,
 * and fills the current menu's first choice column with party member names. FitBoxReal measures
 * each candidate line with the game font and breaks at spaces, storing results in the box's line
 * slots and its line capacity in maxLines. charMenuSetUp reads the active menu index from
 * mySys.whichmenu and the party's character slots from myquest.charSpot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace Epiphany_in_Spaaace
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Splits each paragraph of box which into lines by growing a string one character at a
        /// time until its measured width passes the box's usable width, then cutting at the last
        /// space seen since the line began.
        /// </summary>
        public void FitBoxReal (int which)
        {
            double dTempY;
            int linetempst;

            // Blanks all 100 slots so lines left over from a longer earlier text do not show.
            for (linetempst = 0; linetempst < 100; linetempst++)
            {
                menuDesc[which].line[linetempst] = "";
            }


            int twophase,phase,linespot,st;
            st = 0;
            phase = 0;
            linespot = 0;
            // The first paragraph starts at the box's endSpot offset; every later paragraph starts
            // at character 0, because st is reset when a paragraph ends.
            st = menuDesc[which].endSpot;

            // Each line takes 25 pixels after a 10 pixel margin, so a box from Y 100 to 260 gives
            // floor(150 / 25) = 6 lines.
            dTempY=Math.Floor(((menuDesc[which].myY2-menuDesc[which].myY1-10)/(25.0)));
            menuDesc[which].maxLines=Convert.ToInt16(dTempY);

            int endx;
            // For a box from X 50 to 300 the text may be at most 250 - 15 = 235 pixels wide.
            endx = menuDesc[which].myX2-menuDesc[which].myX1-15; //for the edge



            Vector2 mytemp;

            // Up to 21 paragraphs; the first empty one ends the whole layout, so any after it are
            // ignored.
            for (twophase = 0; twophase < 21; twophase++)
            {

                if (menuDesc[which].text[twophase] == "")
                {
                    return;
                }


                // One single-character string per position, so lines can be rebuilt by index.
                string[] lineText = new string[menuDesc[which].text[twophase].Length];


                for (linetempst = 0; linetempst < menuDesc[which].text[twophase].Length; linetempst++)
                {
                    lineText[linetempst] = menuDesc[which].text[twophase].Substring(linetempst,1);
                }

                string temp = "";

                int temp2;
                temp2 = 0;
                phase = 0;
                // Each pass emits one line, until a pass reaches the paragraph's last character.
                while (phase == 0)
                {
                    temp = "";

                    mytemp = font.MeasureString(temp);
                    int tmpx;
                    tmpx = 0;

                    for (int x = st; x < menuDesc[which].text[twophase].Length; x++)
                    {

                        // temp2 keeps the latest space as the preferred cut point.
                        if (lineText[x] == " ")
                        {
                            temp2=x;
                        }

                        temp +=lineText[x];
                           mytemp = font.MeasureString(temp);
                           tmpx=(int)mytemp.X;

                        // The character that overflowed is not part of this line; with a cut
                        // inside a word it begins the next line.
                        if (tmpx > endx)
                             {
                                 // A word wider than the box has no space to cut at, so it is
                                 // cut where it overflows.
                                 if (temp2 < st || lineText[temp2] != " ")
                                 {
                                     temp2 = x;
                                 }
                                 break;
                             }

                        // The rest of the paragraph fits, so the whole remainder becomes the final
                        // line.
                        if (x == (menuDesc[which].text[twophase].Length)-1)
                            {
                           phase=1;
                               temp2 = menuDesc[which].text[twophase].Length;
                           break;
                            }
                    }


                     // Copies characters st up to but not including temp2, so a cut space is
                     // dropped from the end of the line.
                     temp="";
                        for (int y=st;y<temp2;y++)
                        {
                            temp +=lineText[y];
                        }
                        menuDesc[which].line[linespot]=temp;
                        // Both branches advance linespot by one, so each paragraph starts on the
                        // slot after the previous one's last line.
                        if (phase == 1)
                        {
                            temp2=menuDesc[which].text[twophase].Length;

                            if (linespot == menuDesc[which].maxLines-1 || linespot == menuDesc[which].maxLines*2-1 || linespot == menuDesc[which].maxLines*3-1 || linespot == menuDesc[which].maxLines*4-1 || linespot == menuDesc[which].maxLines*5-1)
                            {
                                linespot++;
                            }
                            else
                            {
                                linespot++;

                            }
                            st=0;
                        }
                        else
                        {
                             // The next line resumes just past the space where this line was cut,
                             // or at the cut itself when it fell inside a word.
                             st = lineText[temp2] == " " ? temp2 + 1 : temp2;
                            linespot++;
                        }

                }


            }
        }


        /// <summary>
        /// Resets description boxes 0 through 6.
        /// </summary>
        public void ResetMenuDesc()
        {
            for (int i = 0; i < 7; i++)
            {
                menuDesc[i].ResetBox();
            }

        }

        /// <summary>
        /// For the five party slots, writes each character's name into column 0 of the current
        /// menu: type 1 takes everyone, type 2 only those with HP not 0, type 3 only those with HP
        /// 0; types 4 to 6 change nothing. Slots that are skipped keep whatever choice they held
        /// before.
        /// </summary>
        public void charMenuSetUp(int thetype)
        {
            int x,y,z;

            for (x=0;x < 5;x++)
            {
                 switch (thetype)
                    {
                        case(1):
                            myMenu[mySys.whichmenu].choices[x,0]= myChar[myquest.charSpot[x]].name;
                            break;
                        case(2):
                            if (myChar[myquest.charSpot[x]].HP != 0)
                            {
                                myMenu[mySys.whichmenu].choices[x,0]= myChar[myquest.charSpot[x]].name;
                            }
                            break;
                        case(3):
                            if (myChar[myquest.charSpot[x]].HP == 0)
                            {
                                myMenu[mySys.whichmenu].choices[x,0]= myChar[myquest.charSpot[x]].name;
                            }
                            break;
                        case(4):
                            break;
                       case(5):
                            break;
                       case(6):

                            break;


                    }
            }


            // Repeats the fill for types 1 and 2 with the same conditions, so those entries end up
            // as the first loop left them.
            switch (thetype)
            {
                case(1):
                    for (y=0;y < 5;y++)
                   {

                        myMenu[mySys.whichmenu].choices[y,0]= myChar[myquest.charSpot[y]].name;

                  }

                    break;
                case(2):
                    for (z=0;z < 5;z++)
                   {
                     if (myChar[myquest.charSpot[z]].HP != 0)
                         {
                             myMenu[mySys.whichmenu].choices[z,0]= myChar[myquest.charSpot[z]].name;
                         }

                  }
                    break;



            }
        }



    }
}

/*
 * Holds the message text and screen rectangle for an on-screen text box, and chooses preset
 * messages by mode and page. Determine maps a mode and page to one Change call. Each Change
 * overload resets the whole box, copies its arguments into the text array in order and then sets a
 * fixed rectangle. The ChangeL overloads also reset, but they copy into the separate line array
 * and leave the rectangle at zero. Because every Change and ChangeL call begins with ResetBox,
 * callers must set pressA or any other field only after the Change call, as Determine does.
 */
using System.Linq;

namespace Epiphany_in_Spaaace
{
    /// <summary>
    /// One instance is reused for each message. Every Change or ChangeL call wipes what the
    /// previous call stored.
    /// </summary>
    class TextBox
    {
        /// <summary>
        /// These four values hold a rectangle's corners. SetXY gives them fixed values, and the
        /// constructor and ResetBox set them back to zero.
        /// </summary>
        public int myX1, myY1, myX2, myY2;
        /// <summary>
        /// The array has 21 slots. Change fills at most indices 0 to 19, so slot 20 only ever holds
        /// the "" that reset writes. A null argument passed to Change is stored as null, unlike
        /// reset slots, which hold "".
        /// </summary>
        public string[] text = new string[21];
        /// <summary>
        /// The array has 117 slots. ChangeL fills at most indices 0 to 19, and every other slot
        /// keeps the "" written by ResetBox.
        /// </summary>
        public string[] line = new string[117];
        /// <summary>
        /// The constructor and ResetBox set all of these to zero. No method in this class assigns
        /// them any other value.
        /// </summary>
        public int lastSpace, startText, startSpot, endText, endSpot, maxLines;
        /// <summary>
        /// Determine sets this to 1 for pages 2 and 3. Any later Change or ChangeL call sets it
        /// back to 0 through ResetBox.
        /// </summary>
        public int pressA;
        public int startLine;

        /// <summary>
        /// Only mode 0 with pages 0 to 3 is handled. Any other mode or page matches no case and
        /// leaves the box exactly as it was.
        /// </summary>
        public void Determine(int mode, int page)
        {
            switch(mode)
            {
                case 0: switch (page)
                    {
                        // Three strings select the three-argument overload, so slots 0 to 2 get
                        // the messages and slots 3 to 20 stay empty.
                        case 0: Change("\"My name is Molly.  This is my story.\"", "Welcome to the Molly the Were-Zompire RPG.  Created by Alex Carter.",
                            "Controls: Use the D-Pad to select an option.  The A button confirms a choice, the B button cancels."); break;
                        // A single string fills slot 0, and pressA stays 0 from the reset inside
                        // Change.
                        case 1: Change("Let's begin!"); break;
                        // The ten strings select the ten-argument overload and fill slots 0 to 9.
                        // pressA is set after Change because ResetBox inside Change sets it back
                        // to 0; set earlier, the value would be lost.
                        case 2: Change("Far out in the uncharted backwaters of the unfashionable end of the western spiral arm of the Galaxy lies a small unregarded yellow sun.",
"Orbiting this at a distance of roughly ninety-two million miles is an utterly insignificant little blue green planet whose ape-" +
" descended life forms are so amazingly primitive that they still think digital watches are a pretty neat idea.", "This planet has - or rather had - a problem, " +
"which was this: most of the people on it were unhappy for pretty much of the time. Many solutions were suggested for this " +
"problem, but most of these were largely concerned with the movements of small green pieces of paper, which is odd because " +
"on the whole it wasn't the small green pieces of paper that were unhappy.", "And so the problem remained; lots of the people were mean, and most of them were miserable, even the ones with digital watches.",
"Many were increasingly of the opinion that they'd all made a big mistake in coming down from the trees in the first place. And some said that even the trees had been a bad move, and that no one should ever have left the oceans.",
"And then, one Thursday, nearly two thousand years after one man had been nailed to a tree for saying how great it would be to be nice to people for a change, one girl sitting on her own in a small cafe in Rickmansworth " +
"suddenly realized what it was that had been going wrong all this time, and she finally knew how the world could be made a good and happy place. This time it was right, it would work, and no one would have to get nailed to anything.",
"Sadly, however, before she could get to a phone to tell anyone about it, a terribly stupid catastrophe occurred, and the idea was lost forever.",
"This is not her story. Far out in the uncharted backwaters of the unfashionable end of the western spiral arm of the Galaxy lies a small unregarded yellow sun. Far out in the uncharted backwaters of the unfashionable end of the western spiral arm of the Galaxy lies a small unregarded yellow sun."); pressA = 1; break;
                        // pressA must follow Change for the same reason as on page 2.
                        case 3: Change("Let's press A!"); pressA = 1; break;
                    } break;
            }

        }
        /// <summary>
        /// The constructor gives the same state as ResetBox: every slot in both arrays is "", so no
        /// slot is null, and all numeric fields are zero.
        /// </summary>
        public TextBox()
        {
            for (int x = 0; x < 21; x++)
            {
                text[x] = "";
            }
            for(int x = 0;x < 117;x++)
            {
                line[x] = "";
            }
            lastSpace = 0;
            startText = 0;
            startSpot = 0;
            endText = 0;
            endSpot = 0;
            maxLines = 0;

            myX1 = 0;
            myX2 = 0;
            myY1 = 0;
            myY2 = 0;
            pressA = 0;
            startLine = 0;
        }
        /// <summary>
        /// Every Change and ChangeL overload calls this first. Without it, a shorter message would
        /// leave the later slots of a longer earlier message in place. It also zeroes the rectangle
        /// and pressA, so those must be set again afterwards.
        /// </summary>
        public void ResetBox()
        {
            for (int x = 0; x < 21; x++)
            {
                text[x] = "";
            }
            for (int x = 0; x < 117; x++)
            {
                line[x] = "";
            }
            lastSpace = 0;
            startText = 0;
            startSpot = 0;
            endText = 0;
            endSpot = 0;
            maxLines = 0;

            myX1 = 0;
            myX2 = 0;
            myY1 = 0;
            myY2 = 0;
            pressA = 0;
            startLine = 0;
        }
        /// <summary>
        /// The rectangle is fixed. Its width is 1130 minus 132, which is 998, and its height is 520
        /// minus 75, which is 445. Change calls this last, after ResetBox has zeroed the four
        /// corners.
        /// </summary>
        public void SetXY()
        {
            myX1 = 132;
            myX2 = 1130;
            myY1 = 75;
            myY2 = 520;
        }

        /// <summary>
        /// This is the largest overload: twenty strings go into slots 0 to 19, and slot 20 keeps
        /// "". A call with more than twenty strings matches no overload.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
            string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS, string textT)
        {
            // The reset comes before the copies so the copies are not wiped.
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            text[18] = textS;
            text[19] = textT;
            // The rectangle is set last because the ResetBox call above zeroed it.
            SetXY();
        }
        /// <summary>
        /// Nineteen strings fill slots 0 to 18, and slots 19 and 20 stay empty from ResetBox.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
    string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR, string textS)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            text[18] = textS;
            SetXY();
        }
        /// <summary>
        /// Eighteen strings fill slots 0 to 17, and slots 18 to 20 keep the "" from ResetBox.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
    string textK, string textL, string textM, string textN, string textO, string textP, string textQ, string textR)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            text[17] = textR;
            SetXY();
        }
        /// <summary>
        /// Seventeen strings fill slots 0 to 16, and the rest stay empty from the reset.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
    string textK, string textL, string textM, string textN, string textO, string textP, string textQ)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            text[16] = textQ;
            SetXY();
        }
        /// <summary>
        /// Sixteen strings fill slots 0 to 15, and slots 16 to 20 keep "".
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
    string textK, string textL, string textM, string textN, string textO, string textP)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            text[15] = textP;
            SetXY();
        }
        /// <summary>
        /// Fifteen strings fill slots 0 to 14, and slots 15 to 20 keep "".
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
    string textK, string textL, string textM, string textN, string textO)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            text[14] = textO;
            SetXY();
        }
        /// <summary>
        /// Fourteen strings fill slots 0 to 13, and the remaining slots stay empty.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
    string textK, string textL, string textM, string textN)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            text[13] = textN;
            SetXY();
        }
        /// <summary>
        /// Thirteen strings fill slots 0 to 12, and slots 13 to 20 keep "".
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
    string textK, string textL, string textM)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            text[12] = textM;
            SetXY();
        }
        /// <summary>
        /// Twelve strings fill slots 0 to 11, and slots 12 to 20 keep "".
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
    string textK, string textL)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            text[11] = textL;
            SetXY();
        }
        /// <summary>
        /// Eleven strings fill slots 0 to 10, and slots 11 to 20 keep "".
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ,
    string textK)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            text[10] = textK;
            SetXY();
        }
        /// <summary>
        /// Ten strings fill slots 0 to 9. Determine's page 2 uses this overload.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI, string textJ)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            text[9] = textJ;
            SetXY();
        }
        /// <summary>
        /// Nine strings fill slots 0 to 8, and the rest keep the reset "".
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH, string textI)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            text[8] = textI;
            SetXY();
        }
        /// <summary>
        /// Eight strings fill slots 0 to 7, and slots 8 to 20 keep "".
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG, string textH)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            text[7] = textH;
            SetXY();
        }
        /// <summary>
        /// Seven strings fill slots 0 to 6. This and the shorter overloads below also write "" into
        /// their unused slots up to 7, which ResetBox had already done, so the result is the same.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF, string textG)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = textG;
            // Slot 7 already holds "" after ResetBox, so this leaves it unchanged.
            text[7] = "";
            SetXY();
        }
        /// <summary>
        /// Six strings fill slots 0 to 5. Slots 6 and 7 are blanked here, and slots 8 to 20 are
        /// blank from ResetBox.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE, string textF)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = textF;
            text[6] = "";
            text[7] = "";
            SetXY();
        }
        /// <summary>
        /// Five strings fill slots 0 to 4. Slots 5 to 7 are blanked here, and slots 8 to 20 are
        /// blank from ResetBox.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD, string textE)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = textE;
            text[5] = "";
            text[6] = "";
            text[7] = "";
            SetXY();
        }
        /// <summary>
        /// Four strings fill slots 0 to 3. The unused slots end up "" in every case.
        /// </summary>
        public void Change(string textA, string textB, string textC, string textD)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = textD;
            text[4] = "";
            text[5] = "";
            text[6] = "";
            text[7] = "";
            SetXY();
        }
        /// <summary>
        /// Determine's page 0 uses this overload. Slots 3 to 20 end up "".
        /// </summary>
        public void Change(string textA, string textB, string textC)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = textC;
            text[3] = "";
            text[4] = "";
            text[5] = "";
            text[6] = "";
            text[7] = "";
            SetXY();
        }
        /// <summary>
        /// Two strings fill slots 0 and 1, and slots 2 to 20 end up "".
        /// </summary>
        public void Change(string textA, string textB)
        {
            ResetBox();
            text[0] = textA;
            text[1] = textB;
            text[2] = "";
            text[3] = "";
            text[4] = "";
            text[5] = "";
            text[6] = "";
            text[7] = "";
            SetXY();
        }
        /// <summary>
        /// Determine's pages 1 and 3 use this overload. Only slot 0 holds text, and the remaining
        /// slots are blank.
        /// </summary>
        public void Change(string textA)
        {
            ResetBox();
            text[0] = textA;
            text[1] = "";
            text[2] = "";
            text[3] = "";
            text[4] = "";
            text[5] = "";
            text[6] = "";
            text[7] = "";
            SetXY();
        }

        /// <summary>
        /// Unlike Change, this writes into the line array and does not call SetXY. The rectangle
        /// therefore stays at zero after ResetBox, and every text slot is "".
        /// </summary>
        public void ChangeL(string textA)
        {
            ResetBox();
            line[0] = textA;
        }
        /// <summary>
        /// Two strings fill line slots 0 and 1. The reset has already emptied text and the rest of
        /// line.
        /// </summary>
        public void ChangeL(string textA, string textB)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
        }
        /// <summary>
        /// Three strings fill line slots 0 to 2, and the other 114 line slots stay "".
        /// </summary>
        public void ChangeL(string textA, string textB, string textC)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
        }
        /// <summary>
        /// Four strings fill line slots 0 to 3, and the rectangle stays zero.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
        }
        /// <summary>
        /// Five strings fill line slots 0 to 4.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
        }
        /// <summary>
        /// Six strings fill line slots 0 to 5, and the text array stays all "".
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
        }
        /// <summary>
        /// Seven strings fill line slots 0 to 6.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
        }
        /// <summary>
        /// Eight strings fill line slots 0 to 7.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
        }
        /// <summary>
        /// Nine strings fill line slots 0 to 8.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
        }
        /// <summary>
        /// Ten strings fill line slots 0 to 9, and the rectangle is left at zero.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
        }
        /// <summary>
        /// Eleven strings fill line slots 0 to 10.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
        }
        /// <summary>
        /// Twelve strings fill line slots 0 to 11.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK, string textL)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
        }
        /// <summary>
        /// Thirteen strings fill line slots 0 to 12.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK, string textL, string textM)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
        }
        /// <summary>
        /// Fourteen strings fill line slots 0 to 13.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK, string textL, string textM, string textN)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
        }
        /// <summary>
        /// Fifteen strings fill line slots 0 to 14.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
        }
        /// <summary>
        /// Sixteen strings fill line slots 0 to 15.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO,
            string textP)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
        }
        /// <summary>
        /// Seventeen strings fill line slots 0 to 16.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO,
            string textP, string textQ)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
            line[16] = textQ;
        }
        /// <summary>
        /// Eighteen strings fill line slots 0 to 17.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO,
            string textP, string textQ, string textR)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
            line[16] = textQ;
            line[17] = textR;
        }
        /// <summary>
        /// Nineteen strings fill line slots 0 to 18.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO,
            string textP, string textQ, string textR, string textS)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
            line[16] = textQ;
            line[17] = textR;
            line[18] = textS;
        }
        /// <summary>
        /// This is the largest line overload: twenty strings fill slots 0 to 19, and slots 20 to
        /// 116 keep the "" from ResetBox. A call with more than twenty strings matches no overload.
        /// </summary>
        public void ChangeL(string textA, string textB, string textC, string textD, string textE, string textF, string textG,
            string textH, string textI, string textJ, string textK, string textL, string textM, string textN, string textO,
            string textP, string textQ, string textR, string textS, string textT)
        {
            ResetBox();
            line[0] = textA;
            line[1] = textB;
            line[2] = textC;
            line[3] = textD;
            line[4] = textE;
            line[5] = textF;
            line[6] = textG;
            line[7] = textH;
            line[8] = textI;
            line[9] = textJ;
            line[10] = textK;
            line[11] = textL;
            line[12] = textM;
            line[13] = textN;
            line[14] = textO;
            line[15] = textP;
            line[16] = textQ;
            line[17] = textR;
            line[18] = textS;
            line[19] = textT;
        }
    }
}

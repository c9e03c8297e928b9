namespace Epiphany_in_Spaaace
{
    class quest
    {
        //quest is the main mode aka story mode or newgame/continue
        public string mainMode;

        //chapter to calculate which troops are in front line and retrieve them and show the epilogue of completed ones
        public int chapter;

        //bools basically, whether a chapter is completed or not and if you are in a scene or not
        public int[] flag;

        //this one scrolls forward within the chapter, then it resets.
        public int page;
        /// <summary>
        /// frontline, charSpot, totalXP and missingChar start at 0 or empty; charSpot and
        /// missingChar both hold 5 entries, one per party slot.
        /// </summary>
        public int frontline;
        public int[] charSpot;
        public int totalXP;
        public string[] missingChar;


        public quest()
        {
            mainMode = "";

            chapter = 0;
            page = 0;
            frontline = 0;
            totalXP = 0;

            // flag has room for 20 entries, so any chapter or scene index used with it must stay
            // below 20.
            flag = new int[20];
            charSpot = new int[5];
            missingChar = new string[5];
            for (int i = 0; i < 20; i++)
            {
                flag[i] = 0;
            }
            for (int i = 0; i < 5; i++)
            {
                charSpot[i] = 0;
                missingChar[i] = "";
            }
        }
    }
}

/*
 * Runs once per frame to drive the game from gamepad input and to pick the music. A one-time block
 * builds the characters, monsters, battles, text boxes and menus, then starts the title song. On
 * each call it chooses a song from mySys.page. It then finds the active pad by cycling
 * mySys.controller through 101 to 104 until a button press locks it to 1 to 4, and turns a newly
 * pressed button into a single name in myButton. That name goes to the current menu when
 * mySys.message is 0; otherwise it drives story text, backtracking and decision pages. After that,
 * Flow() runs and the pad state is kept for the next frame's press tests, and title-screen buttons
 * are handled last.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace Epiphany_in_Spaaace
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Works only through fields shared across Game1. mySys holds mode, page, path and
        /// controller state, and myButton carries this frame's press from one step to the next.
        /// previousGamePadState must survive between calls for press detection to work.
        /// </summary>
        private void UpdateInfo()
        {
            // justStarting is 0 only before this setup has run, and setting it to 1 below makes
            // the setup run once, so the arrays filled here are not rebuilt on later calls.
            if (justStarting == 0)
            {
                // 100 puts pad selection into scanning mode, and the counter further down turns it
                // into 101 on this same call, so pad One is polled first.
                mySys.controller = 100;
                // Fills slots 0 to 4 of the character, monster and battle arrays; battle slot 5 is
                // filled separately below, so six Battle objects exist in all.
                for (int cIndex = 0; cIndex < 5; cIndex++)
                {
                    myChar[cIndex] = new Character();
                    myMonster[cIndex] = new Monster();
                    myBattle[cIndex] = new Battle();
                }
                myBattle[5] = new Battle();
                // Seven description boxes and fifteen menus are created and reset here, before any
                // menu index such as mySys.whichmenu or the status menu at 10 is used.
                for (int tIndex = 0; tIndex < 7; tIndex++)
                {
                    menuDesc[tIndex] = new TextBox();
                    menuDesc[tIndex].ResetBox();
                }
                for (int mIndex = 0; mIndex < 15; mIndex++)
                {
                    myMenu[mIndex] = new Menu();
                    myMenu[mIndex].Reset();
                }
                // Only slots 0 to 3 get a name and starting data; the party cursor search below
                // wraps at slot 3 and walks past slots with no name.
                myChar[0].InitiateChar("Molly", 1);
                myChar[1].InitiateChar("Umiko", 1);
                myChar[2].InitiateChar("Torment", 1);
                myChar[3].InitiateChar("Sleet", 1);

                mySys.mode = "Title";
                mySys.whichmenu = 0;
                justStarting = 1;
                // Repeat is set before the first Play so the title song loops. With newSong and
                // currentsong both 0, the music block below finds nothing to change on the title,
                // so the song is not restarted on this frame.
                MediaPlayer.IsRepeating = true;
                mySys.newSong = 0;
                mySys.currentsong = 0;


                // currentsong was just set to 0, so this plays mySong; the same mapping of song
                // numbers 0 to 3 to the four songs recurs twice below.
                switch (mySys.currentsong)
                {
                    case 0: MediaPlayer.Play(mySong); break;
                    case 1: MediaPlayer.Play(mySongB); break;
                    case 2: MediaPlayer.Play(mySongC); break;
                    case 3: MediaPlayer.Play(mySongD); break;
                }
            }
            // When music is off, no song is chosen or changed on this call.
            if (mySys.musicOn)
            {
                // Song 0 belongs to the title screen and to pages 9000 and 9001; every other page
                // picks a song by range.
                if (mySys.mode == "Title" || mySys.page == 9000 || mySys.page == 9001)
                {
                    mySys.newSong = 0;
                }
                else
                {
                    // Up to 30 gives song 1, 31 to 60 gives song 2, and 61 to 100 gives song 3. A
                    // page above 100, such as a decision page numbered 10000 or more, matches none
                    // of these, so newSong keeps its last value and the music goes on unchanged.
                    if (mySys.page <= 30)
                    { mySys.newSong = 1; }
                    if ((mySys.page > 30) && (mySys.page <= 60))
                    { mySys.newSong = 2; }
                    if ((mySys.page > 60) && (mySys.page <= 100))
                    { mySys.newSong = 3; }
                }
                // While another source holds the media player, playerMusic records that, so the
                // game's own song is started again once control comes back.
                if (!MediaPlayer.GameHasControl)
                {
                    playerMusic = true;
                }
                else
                {
                    // This runs on the first call after control returns; clearing playerMusic
                    // afterward stops the song from being restarted on every frame.
                    if (playerMusic == true)
                    {
                        MediaPlayer.IsRepeating = true;
                        switch (mySys.currentsong)
                        {
                            case 0: MediaPlayer.Play(mySong); break;
                            case 1: MediaPlayer.Play(mySongB); break;
                            case 2: MediaPlayer.Play(mySongC); break;
                            case 3: MediaPlayer.Play(mySongD); break;
                        }
                        playerMusic = false;
                    }
                    // Changes track only when the page range has changed. Updating currentsong
                    // makes the two values equal again, so this runs once per change. Example:
                    // moving from page 30 to page 31 changes newSong from 1 to 2, which stops the
                    // player and plays mySongC.
                    if (mySys.currentsong != mySys.newSong)
                    {
                        MediaPlayer.Stop();
                        mySys.currentsong = mySys.newSong;
                        switch (mySys.currentsong)
                        {
                            case 0: MediaPlayer.Play(mySong); break;
                            case 1: MediaPlayer.Play(mySongB); break;
                            case 2: MediaPlayer.Play(mySongC); break;
                            case 3: MediaPlayer.Play(mySongD); break;
                        }
                    }
                }
            }
            // Scanning mode: values above 50 step through 101, 102, 103 and 104 and back to 101,
            // one pad per call. Example: 104 becomes 105, which is reset to 101. A locked value of
            // 1 to 4 is left alone.
            if (mySys.controller > 50)
            {
                mySys.controller = mySys.controller + 1;
                if (mySys.controller >= 105)
                { mySys.controller = 101; }
            }

            // Each value polls one pad; the scan values 101 to 104 and the locked values 1 to 4
            // read the same four pads. A value with no case leaves currentState as it was on the
            // previous call.
            switch (mySys.controller)
            {
                case 1: currentState = GamePad.GetState(PlayerIndex.One); break;
                case 2: currentState = GamePad.GetState(PlayerIndex.Two); break;
                case 3: currentState = GamePad.GetState(PlayerIndex.Three); break;
                case 4: currentState = GamePad.GetState(PlayerIndex.Four); break;
                case 101: currentState = GamePad.GetState(PlayerIndex.One); break;
                case 102: currentState = GamePad.GetState(PlayerIndex.Two); break;
                case 103: currentState = GamePad.GetState(PlayerIndex.Three); break;
                case 104: currentState = GamePad.GetState(PlayerIndex.Four); break;
            }

            // A locked pad that is no longer connected drops back to scanning at 100. While
            // scanning, a disconnected pad only means this call sees no buttons.
            if (!(currentState.IsConnected) && (mySys.controller < 50))
            { mySys.controller = 100; }

            // myButton is cleared on every call and holds at most one name. Each test below fires
            // only on the frame a button goes from released to pressed. A later test overwrites an
            // earlier one, so if two new presses come at once, the one tested lower down wins,
            // with Back last of all.
            myButton = "";
            // No buttons are read while the system guide overlay is showing.
            if (currentState.IsConnected && !Guide.IsVisible)
            {
                // A trigger counts as pressed when it rises past 0.4 from 0.4 or less on the
                // previous frame; holding it down does not repeat the press.
                if ((currentState.Triggers.Left > .4) && (previousGamePadState.Triggers.Left <= .4))
                {
                    // Triggers and shoulders are ignored while scanning, when controller is above
                    // 100, so only face buttons, Start and Back can lock a pad.
                    if (mySys.controller < 5)
    {   
     myButton = "Left Trigger";
    }
                }
                if ((currentState.Triggers.Right > .4) && (previousGamePadState.Triggers.Right <= .4))
                {
                    if (mySys.controller < 5)
    {
     myButton = "Right Trigger"; 
    }
                }
                if ((currentState.Buttons.LeftShoulder == ButtonState.Pressed) && (previousGamePadState.Buttons.LeftShoulder == ButtonState.Released))
                {
                    if (mySys.controller < 5)
                    {
     myButton = "Left Shoulder"; 
    }
                }
                if ((currentState.Buttons.RightShoulder == ButtonState.Pressed) && (previousGamePadState.Buttons.RightShoulder == ButtonState.Released))
                {
                    if (mySys.controller < 5)
                    {
     myButton = "Right Shoulder"; 
    }
                }
                if ((currentState.Buttons.A == ButtonState.Pressed) && (previousGamePadState.Buttons.A == ButtonState.Released)) { myButton = "A"; }
                if ((currentState.Buttons.B == ButtonState.Pressed) && (previousGamePadState.Buttons.B == ButtonState.Released)) { myButton = "B"; }
                if ((currentState.Buttons.X == ButtonState.Pressed) && (previousGamePadState.Buttons.X == ButtonState.Released)) { myButton = "X"; }
                if ((currentState.Buttons.Y == ButtonState.Pressed) && (previousGamePadState.Buttons.Y == ButtonState.Released)) { myButton = "Y"; }
                // Start is reported only on the title screen; in any other mode it gives no name.
                if ((currentState.Buttons.Start == ButtonState.Pressed) && (previousGamePadState.Buttons.Start == ButtonState.Released) && (mySys.mode == "Title"))
                { myButton = "Start"; }
                if ((currentState.Buttons.Back == ButtonState.Pressed) && (previousGamePadState.Buttons.Back == ButtonState.Released)) { myButton = "Back"; }
            }
            // Menus, story input and Flow() run only once a pad is locked. While scanning, only
            // the title handling and the pad lock near the end see myButton.
            if (mySys.controller < 5)
            {

                // Menus and story pages receive nothing on a frame without a new press.
                if (myButton != "")
                {
                    // A mySys.message value of 0 sends the press to the current menu; any other
                    // value treats it as story text input in the branch below.
                    if (mySys.message == 0)
                    {
                        // The menu reacts first, and the checks that follow read its updated
                        // cursor. current[0] is the slot; a current[1] of 0 makes this code use
                        // myMonster, and any other value makes it use myChar.
                        myMenu[mySys.whichmenu].MenuControl(myButton);
                        // Skipping defeated targets applies to any visual menu except the status
                        // menu 10.
                        if (myMenu[mySys.whichmenu].visual && mySys.whichmenu != 10)
                        {
                            if (myMenu[mySys.whichmenu].current[1] == 0)
                            {
                                // This moves the cursor past defeated monsters in slots 0 to 4 in
                                // the direction pressed, and downward for any button but Up,
                                // wrapping at either end. After a wrap it also steps past slots
                                // with no name. The loop only ends on a monster whose HP is not 0,
                                // so at least one must be alive.
                                while (myMonster[myMenu[mySys.whichmenu].current[0]].HP == 0)
                                {
                                    if (myButton == "Up")
                                    {
                                        if (myMenu[mySys.whichmenu].current[0] == 0)
                                        {
                                            myMenu[mySys.whichmenu].current[0] = 4;
                                            while (myMonster[myMenu[mySys.whichmenu].current[0]].name == "")
                                            { myMenu[mySys.whichmenu].current[0] = myMenu[mySys.whichmenu].current[0] - 1; }
                                        }
                                        else { myMenu[mySys.whichmenu].current[0] = myMenu[mySys.whichmenu].current[0] - 1; }
                                    }
                                    if (myButton != "Up")
                                    {
                                        if (myMenu[mySys.whichmenu].current[0] == 4)
                                        {
                                            myMenu[mySys.whichmenu].current[0] = 0;
                                            while (myMonster[myMenu[mySys.whichmenu].current[0]].name == "")
                                            { myMenu[mySys.whichmenu].current[0] = myMenu[mySys.whichmenu].current[0] + 1; }
                                        }
                                        else { myMenu[mySys.whichmenu].current[0] = myMenu[mySys.whichmenu].current[0] + 1; }
                                    }
                                    // Left or Right restarts the search at slot 0 and turns the
                                    // press into Down, so the passes that follow walk downward.
                                    // Example: slot 0 has 0 HP, slot 1 is alive and Left is
                                    // pressed. The cursor moves from 0 to 1, is reset to 0, and
                                    // the next pass moves it to 1 and stops. myButton stays Down
                                    // for the rest of this call.
                                    if (myButton == "Left" || myButton == "Right") { myMenu[mySys.whichmenu].current[0] = 0; myButton = "Down"; }
                                }
                            }
                            else
                            {
                                // Same search as the monster loop above, but over party slots 0 to
                                // 3, wrapping from 3 to 0 going down and from 0 to 3 going up. It
                                // ends only on a character whose HP is not 0, so at least one
                                // party member must be alive for the loop to end.
                                while (myChar[myMenu[mySys.whichmenu].current[0]].HP == 0)
                                {
                                    if (myButton == "Up")
                                    {
                                        if (myMenu[mySys.whichmenu].current[0] == 0)
                                        {
                                            myMenu[mySys.whichmenu].current[0] = 3;
                                            while (myChar[myMenu[mySys.whichmenu].current[0]].name == "")
                                            { myMenu[mySys.whichmenu].current[0] = myMenu[mySys.whichmenu].current[0] - 1; }
                                        }
                                        else { myMenu[mySys.whichmenu].current[0] = myMenu[mySys.whichmenu].current[0] - 1; }
                                    }
                                    if (myButton != "Up")
                                    {
                                        if (myMenu[mySys.whichmenu].current[0] == 3)
                                        {
                                            myMenu[mySys.whichmenu].current[0] = 0;
                                            while (myChar[myMenu[mySys.whichmenu].current[0]].name == "")
                                            { myMenu[mySys.whichmenu].current[0] = myMenu[mySys.whichmenu].current[0] + 1; }
                                        }
                                        else { myMenu[mySys.whichmenu].current[0] = myMenu[mySys.whichmenu].current[0] + 1; }
                                    }
                                    if (myButton == "Left" || myButton == "Right") { myMenu[mySys.whichmenu].current[0] = 0; myButton = "Down"; }
                                }
                            }
                        }
                        // X opens the status screen as menu 10 with StatusMode 1, but only while
                        // mySys.buttonY is 1. The number of named monster slots, from 0 to 5, is
                        // passed to VisualMode before the character stats are drawn.
                        if (myButton == "X" & mySys.buttonY == 1)
                        {
                            mySys.whichmenu = 10; mySys.StatusMode = 1;
                            int smaxlines = 0;
                            for (int m = 0; m < 5; m++)
                            {
                                if (myMonster[m].name != "") { smaxlines++; }
                            }
                            myMenu[mySys.whichmenu].VisualMode(1, smaxlines, 4);
                            DrawCharStats();
                        }
                        // On the status menu, Left and Right redraw after MenuControl has moved
                        // the cursor: a current[1] of 1 shows character stats, and any other value
                        // shows monster stats.
                        if (mySys.whichmenu == 10 && myButton == "Left") { if (myMenu[mySys.whichmenu].current[1] == 1) { DrawCharStats(); } else { DrawMonsterStats(); } }
                        if (mySys.whichmenu == 10 && myButton == "Right") { if (myMenu[mySys.whichmenu].current[1] == 1) { DrawCharStats(); } else { DrawMonsterStats(); } }
                        // A toggles StatusMode: 1 becomes 2, and any other value becomes 1.
                        if (mySys.whichmenu == 10 && myButton == "A")
                        {
                            if (mySys.StatusMode == 1)
                            { mySys.StatusMode = 2; }
                            else
                            { mySys.StatusMode = 1; }
                        }
                        // B returns from any menu numbered 10 or above to menu 0 and resets
                        // StatusMode, so the next visit to the status screen opens in mode 1.
                        if (myButton == "B" & mySys.whichmenu > 9) { mySys.whichmenu = 0; mySys.StatusMode = 1; }

                    }
                    else
                    {
                        // B steps back through story text. It does nothing on the title screen, on
                        // page 9001, or at the very start, when the path index is 0 and the text
                        // is scrolled to the top.
                        if (myButton == "B" && mySys.mode != "Title" && mySys.page != 9001)
                        {
                            if (mySys.currentpath != 0 || myTextBox.startLine != 0)
                            {
                                // On a decision page, whose path entry is above 9999, the scroll
                                // position is dropped, so B leaves the page at once instead of
                                // paging back.
                                if (mySys.path[mySys.currentpath] > 9999)
                                { myTextBox.startLine = 0; }
                                // Inside a page, B scrolls up one screen of maxLines. Example:
                                // startLine 8 with maxLines 4 goes to 4 and then to 0, and only
                                // the next B leaves the page.
                                if (myTextBox.startLine != 0)
                                {
                                    myTextBox.startLine = myTextBox.startLine - myTextBox.maxLines;
                                }
                                else
                                {
                                    // At the top of a page, the current path entry is overwritten
                                    // with 9999, the index drops by one and the earlier page is
                                    // reloaded through Switch mode. Example: a path of 1, 10000, 3
                                    // at index 2 becomes index 1 with page 10000.
                                    mySys.path[mySys.currentpath] = 9999;
                                    mySys.currentpath--;
                                    mySys.page = mySys.path[mySys.currentpath];
                                    mySys.mode = "Switch";
                                    mySys.backtrack = true;
                                }
                            }
                        }
                        // The shoulder and trigger shortcuts work only on story pages, not on the
                        // title screen or on pages 9000 and 9001.
                        if (mySys.mode != "Title" && mySys.page != 9000 && mySys.page != 9001)
                        {
                            // Left goes back to the most recent decision page. Entries are popped,
                            // each overwritten with 9999, until the entry reached is above 9999.
                            // Example: a path of 1, 10000, 3, 4 at index 3 pops to page 3 at index
                            // 2, then to 10000 at index 1, and stops there.
                            if (myButton == "Left Trigger" || myButton == "Left Shoulder")
                            {
                                bool iterate2 = false;
                                while (iterate2 == false)
                                {
                                    // At index 0 there is nothing left to pop, so path[0] is
                                    // reloaded and the loop ends, whatever that entry holds.
                                    if (mySys.currentpath == 0)
                                    {
                                        mySys.page = mySys.path[mySys.currentpath];
                                        mySys.mode = "Switch";
                                        iterate2 = true;
                                    }
                                    else
                                    {
                                        mySys.path[mySys.currentpath] = 9999;
                                        mySys.currentpath--;
                                        mySys.page = mySys.path[mySys.currentpath];
                                        mySys.mode = "Switch";
                                        // A lower entry keeps the loop going; if the index has
                                        // just reached 0, the next pass ends the loop through the
                                        // branch above.
                                        if (mySys.path[mySys.currentpath] > 9999)
                                        { iterate2 = true; }
                                    }
                                }
                            }
                            if (myButton == "Right Trigger" || myButton == "Right Shoulder")
                            {
                                // Right acts only on ordinary pages below 10000. It sets
                                // fastforward and then clears it again on the pages listed next.
                                if (mySys.page < 10000)
                                {
                                    mySys.fastforward = true;
                                    if (mySys.page == 4 || mySys.page == 5 || mySys.page == 6 || mySys.page == 8 || mySys.page == 9 || mySys.page == 12 ||
                                       mySys.page == 14 || mySys.page == 16 || mySys.page == 18 || mySys.page == 19 || mySys.page == 22 || mySys.page == 23 ||
                                       mySys.page == 28 || mySys.page == 29 || mySys.page == 31 || mySys.page == 32 || mySys.page == 34 || mySys.page == 36 ||
                                       mySys.page == 37 || mySys.page == 44 || mySys.page == 47 || mySys.page == 50 || mySys.page == 51 || mySys.page == 52 ||
                                       mySys.page == 63 || mySys.page == 64 || mySys.page == 66 || mySys.page == 68 || mySys.page == 69 || mySys.page == 71 ||
                                       mySys.page == 73 || mySys.page == 75 || mySys.page == 76 || mySys.page == 77 || mySys.page == 82 || mySys.page == 83 ||
                                       mySys.page == 86 || mySys.page == 87 || mySys.page == 89 || mySys.page == 90 ||
                                       mySys.page == 93 || mySys.page == 94 || mySys.page == 95)
                                    {
                                        mySys.fastforward = false;
                                    }
                                    // In trial mode, five more pages also clear fastforward.
                                    if (Guide.IsTrialMode)
                                    {
                                        if (mySys.page == 10 || mySys.page == 39 || mySys.page == 55 || mySys.page == 56 || mySys.page == 58)
                                        { mySys.fastforward = false; }
                                    }
                                }
                            }
                        }
                        // On a decision page, Y picks choice 1 and X picks choice 2. A picks
                        // choice 3 only when a third choice text exists; B and other buttons pick
                        // nothing.
                        if (mySys.mode == "Decision")
                        {
                            int choice = 0;
                            if (myButton == "A" && mySys.choices[2] != "") { choice = 3; }
                            if (myButton == "Y") { choice = 1; }
                            if (myButton == "X") { choice = 2; }
                            if (choice != 0)
                            {
                                // Each decision page, numbered from 10000 upward, maps choice
                                // numbers to the next page. If a page or a choice has no case
                                // here, mySys.page keeps its value but is still pushed onto the
                                // path below.
                                switch (mySys.page)
                                {
                                    case 10000: //intro1
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 38; break;
                                            case 2: mySys.page = 2; break;
                                        }
                                        break;
                                    case 10001: //intro2
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 3; break;
                                            case 2: mySys.page = 10; break;
                                        }
                                        break;
                                    case 10002: //intro3
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 4; break;
                                            case 2: mySys.page = 6; break;
                                            case 3: mySys.page = 7; break;
                                        }
                                        break;
                                    case 10003: //grasstale
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 4; break;
                                            case 2: mySys.page = 5; break;
                                        }
                                        break;
                                    case 10004: //serverstuff
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 8; break;
                                            case 2: mySys.page = 9; break;
                                        }
                                        break;
                                    case 10005: //spiritwater
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 11; break;
                                            case 2: mySys.page = 20; break;
                                        }
                                        break;
                                    case 10006: //aqspirit
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 12; break;
                                            case 2: mySys.page = 13; break;
                                        }
                                        break;
                                    case 10007: //fireintro
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 14; break;
                                            case 2: mySys.page = 15; break;
                                        }
                                        break;
                                    case 10008: //firepanic
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 16; break;
                                            case 2: mySys.page = 17; break;
                                        }
                                        break;
                                    case 10009: //fireyball
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 18; break;
                                            case 2: mySys.page = 19; break;
                                        }
                                        break;
                                    case 10010: //searainbow
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 21; break;
                                            case 2: mySys.page = 24; break;
                                        }
                                        break;
                                    case 10011: //darknessstuff1
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 22; break;
                                            case 2: mySys.page = 23; break;
                                        }
                                        break;
                                    case 10012: //darknessbad
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 25; break;
                                            case 2: mySys.page = 33; break;
                                        }
                                        break;
                                    case 10013: //darknessstuff2
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 26; break;
                                            case 2: mySys.page = 30; break;
                                        }
                                        break;
                                    case 10014: //badluck
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 28; break;
                                            case 2: mySys.page = 29; break;
                                        }
                                        break;
                                    case 10015: //badluckrun
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 31; break;
                                            case 2: mySys.page = 32; break;
                                        }
                                        break;
                                    case 10016: //shipyard2
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 35; break;
                                            case 2: mySys.page = 34; break;
                                        }
                                        break;
                                    case 10017: //airwheel
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 36; break;
                                            case 2: mySys.page = 37; break;
                                        }
                                        break;
                                    case 10018: //lakeonward
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 39; break;
                                            case 2: mySys.page = 53; break;
                                        }
                                        break;
                                    case 10019: //lakeshop
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 41; break;
                                            case 2: mySys.page = 43; break;
                                        }
                                        break;
                                    case 10020: //searose
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 44; break;
                                            case 2: mySys.page = 45; break;
                                        }
                                        break;
                                    case 10021: //warehouse
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 47; break;
                                            case 2: mySys.page = 48; break;
                                            case 3: mySys.page = 52; break;
                                        }
                                        break;
                                    case 10022: //boxumiko
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 50; break;
                                            case 2: mySys.page = 51; break;
                                        }
                                        break;
                                    case 10023: //bonanzaphil
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 54; break;
                                            case 2: mySys.page = 58; break;
                                        }
                                        break;
                                    case 10024: //bonanzaumiko
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 55; break;
                                            case 2: mySys.page = 56; break;
                                            case 3: mySys.page = 57; break;
                                        }
                                        break;
                                    case 10025: //last lake step
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 78; break;
                                            case 2: mySys.page = 60; break;
                                        }
                                        break;
                                    case 10026: //boil intro
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 62; break;
                                            case 2: mySys.page = 65; break;
                                        }
                                        break;
                                    case 10027: //boil occupations
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 63; break;
                                            case 2: mySys.page = 64; break;
                                        }
                                        break;
                                    case 10028: //catalogfind
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 66; break;
                                            case 2: mySys.page = 67; break;
                                        }
                                        break;
                                    case 10029: //halfmemory
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 69; break;
                                            case 2: mySys.page = 68; break;
                                        }
                                        break;
                                    case 10030: //fullmemory
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 72; break;
                                            case 2: mySys.page = 77; break;
                                            case 3: mySys.page = 71; break;
                                        }
                                        break;
                                    case 10031: //cataloglead
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 74; break;
                                            case 2: mySys.page = 73; break;
                                        }
                                        break;
                                    case 10032: //memories
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 75; break;
                                            case 2: mySys.page = 76; break;
                                        }
                                        break;
                                    case 10033: //shipruins
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 79; break;
                                            case 2: mySys.page = 81; break;
                                        }
                                        break;
                                    case 10034: //lastcatwork
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 84; break;
                                            case 2: mySys.page = 91; break;
                                        }
                                        break;
                                    case 10035: //spaaceprison
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 83; break;
                                            case 2: mySys.page = 82; break;
                                        }
                                        break;
                                    case 10036: //pillarspiral
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 85; break;
                                            case 2: mySys.page = 88; break;
                                        }
                                        break;
                                    case 10037: //corridors
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 86; break;
                                            case 2: mySys.page = 87; break;
                                        }
                                        break;
                                    case 10038: //corridorelevator
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 89; break;
                                            case 2: mySys.page = 90; break;
                                        }
                                        break;
                                    case 10039: //moonforest
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 92; break;
                                            case 2: mySys.page = 94; break;
                                        }
                                        break;
                                    case 10040: //finalwork
                                        switch (choice)
                                        {
                                            case 1: mySys.page = 93; break;
                                            case 2: mySys.page = 94; break;
                                        }
                                        break;
                                }
                                // The new page is pushed onto the path so that B and Left can walk
                                // back through it later. Example: on page 10000, Y gives page 38;
                                // the index goes up by one and that slot becomes 38.
                                mySys.currentpath++;
                                mySys.path[mySys.currentpath] = mySys.page;
                                mySys.mode = "Switch";
                            }
                        }
                        // Outside a decision, A moves the text on by one screen and clears the
                        // current menu's myChoice. Example: maxLines 4 and startLine 0 give a new
                        // startLine of 4.
                        if (myButton == "A" && mySys.mode != "Decision") { myMenu[mySys.whichmenu].myChoice = ""; myTextBox.startLine = myTextBox.startLine + myTextBox.maxLines;
                            if (mySys.message == 2 && myTextBox.line[myTextBox.startLine + myTextBox.maxLines] == "") { mySys.finishMessage = 1; }
                            if (mySys.message == 1 && myTextBox.line[myTextBox.startLine] == "" && myTextBox.line[myTextBox.startLine + 1] == "") { mySys.finishMessage = 1; }
                        }
                    }
                    // Any other new press cancels a waiting Back, so Back must be pressed twice
                    // with no other button in between to return to the title.
                    if (myButton != "Back" & myButton != "") { mySys.pressedBack = false; }
                    // The first Back sets pressedBack; the second switches to Title and clears it.
                    if (myButton == "Back" & !Guide.IsVisible) { if (mySys.pressedBack) { mySys.mode = "Title"; mySys.pressedBack = false; } else { mySys.pressedBack = true; } }
                }
                // Flow runs on every call while a pad is locked, whether or not a button was
                // pressed.
                Flow();
                // Keeping this state is what lets the press tests above see only new presses. It
                // is kept only while a pad is locked, so during scanning the comparisons use the
                // state saved on the last locked frame.
                previousGamePadState = currentState;
            }
            // Title buttons are read even while scanning, which is how a pad first becomes active.
            if (mySys.mode == "Title")
            {
                // Any press while scanning locks onto the pad polled on this call. Example:
                // controller 103 with A pressed becomes 3, so later calls read only pad Three.
                if ((myButton != "") && (mySys.controller > 100)) { mySys.controller = mySys.controller - 100; }
                // On the title screen, A starts the game, B exits, and Y shows the instructions.
                if (myButton == "A") { mySys.mode = "Starting"; }
                if (myButton == "B") { this.Exit(); }
                if (myButton == "Y") { mySys.mode = "Instructions"; }
                // X offers the purchase only in trial mode, and only for the locked pad. If
                // CanPlayerBuyGame returns false for that pad, the mode becomes Purchase Failure
                // and the marketplace is not opened.
                if (myButton == "X" && Guide.IsTrialMode)
                {
                    bool purchaseFailure = false;
                    // A press while scanning was lowered just above, so the value here matches the
                    // pad that was pressed; a value with no case leaves purchaseFailure false and
                    // does nothing.
                    switch (mySys.controller)
                    {
                        case 1:
                            if (CanPlayerBuyGame(PlayerIndex.One))
                            {
                                Guide.ShowMarketplace(PlayerIndex.One);
                            }
                            else
                            {
                                purchaseFailure = true;
                            }
                            break;
                        case 2:
                            if (CanPlayerBuyGame(PlayerIndex.Two))
                            {
                                Guide.ShowMarketplace(PlayerIndex.Two);
                            }
                            else
                            {
                                purchaseFailure = true;
                            }
                            break;
                        case 3:
                            if (CanPlayerBuyGame(PlayerIndex.Three))
                            {
                                Guide.ShowMarketplace(PlayerIndex.Three);
                            }
                            else
                            {
                                purchaseFailure = true;
                            }
                            break;
                        case 4:
                            if (CanPlayerBuyGame(PlayerIndex.Four))
                            {
                                Guide.ShowMarketplace(PlayerIndex.Four);
                            }
                            else
                            {
                                purchaseFailure = true;
                            }
                            break;
                    }

                    if (purchaseFailure)
                    {
                        mySys.mode = "Purchase Failure";
                    }
                }
            }
            // Applies the same lock to presses outside the title. After a disconnect drops the pad
            // back to scanning, a face button or Back on any pad picks that pad up again mid-game.
            // Once the title step above has lowered the value, this has no further effect.
            if ((myButton != "") && (mySys.controller > 100)) { mySys.controller = mySys.controller - 100; }
        }
    }
}

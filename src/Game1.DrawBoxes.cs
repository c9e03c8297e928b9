/*
 * Draws the battle screen's side panel, command menu and message box with the shared
 * `spriteBatch`, and word-wraps the text those boxes show. The draw methods call
 * `spriteBatch.Draw` and `DrawString` without `Begin` or `End`, so they must run inside a batch
 * the caller has already opened. What they show is driven by shared state in `mySys` (`whichmenu`,
 * `message`, `currentTurn`, `StatusMode`, `subMode`) and in `myMenu`, `myChar`, `myMonster` and
 * `myAttack`. `DrawMonsterStats` and `DrawCharStats` draw nothing themselves: they fill the
 * `menuDesc` slots, and `DrawTextBox` later draws those slots. `FitBoxReal` splits
 * `myTextBox.text` paragraphs into `myTextBox.line` entries that fit the box, and `DrawTextBox`
 * draws them one box-height page at a time from `startLine`.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using System.Xml.Serialization;

namespace Epiphany_in_Spaaace
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws the right-hand panel: one box per non-empty slot among the five `myChar` entries,
        /// then a final box with difficulty and extra lives. Each box has four 25 px rows. Each row
        /// draws a left-aligned label at x 965 and a value whose right edge sits at x 1142.
        /// </summary>
        public void DrawQuickStats()
        {
            Vector2 charSpot = new Vector2(960, 0);

            // Boxes are placed by slot index, not by how many boxes were drawn, so a skipped slot
            // leaves a 105 px gap. Slot 4 sits at Y 75 + 4*105 = 495.
            for (int i = 0; i < 5; i++)
            {
                // An empty name marks a slot with nothing to show, so no box or text is drawn for
                // it.
                if (myChar[i].name != "")
                {
                    charSpot.Y = 75 + (i * 105);

                    spriteBatch.Draw(SpriteCharBoxImage, charSpot, Color.White);

                    for (int j = 0; j < 4; j++)
                    {
                        string display = "";
                        // The text starts 2 px below the box top (72 + 5 against 75). For slot 1,
                        // row 2 this gives 77 + 105 + 50 = 232.
                        int statSpotY = 72 + 5 + (i * 105) + (j * 25);

                        // Rows: 0 is the name, 1 is HP, 2 is MP. Row 3 matches no case, so its
                        // label and value are both empty strings.
                        switch (j)
                        {
                            case 0:
                                display = myChar[i].name;
                                break;
                            case 1:
                                display = "HP ";
                                // The HP label is replaced by "(Pois)" whenever `Poison` is
                                // non-zero, so the status takes the place of the word "HP".
                                if (myChar[i].Poison != 0)
                                    display = "(Pois)";
                                break;
                            case 2:
                                display = "MP ";
                                if (myChar[i].Sleep != 0)
                                    display = "(Sleep)";
                                // Stun is tested after Sleep, so a character with both shows
                                // "(Stun)".
                                if (myChar[i].Stun != 0)
                                    display = "(Stun)";
                                break;
                        }

                        spriteBatch.DrawString(font, display, new Vector2(965, statSpotY), Color.White);

                        // This second pass picks the right-aligned value for the same row.
                        // `display` still holds the label from above, so each case must overwrite
                        // it.
                        switch (j)
                        {
                            case 0:
                                // This reset is needed because `display` still holds the name.
                                // Without it, row 0 would draw the name a second time on the
                                // right.
                                display = "";
                                // Turn values 0 and 1000 show no marker. Any other value n is
                                // shown as "#n".
                                if (mySys.turn[i] != 0 && mySys.turn[i] != 1000)
                                    display = "#" + Convert.ToString(mySys.turn[i]);
                                break;
                            case 1:
                                display = Convert.ToString(myChar[i].HP) + " / " + Convert.ToString(myChar[i].MaxHP);
                                break;
                            case 2:
                                display = Convert.ToString(myChar[i].MP) + " / " + Convert.ToString(myChar[i].MaxMP);
                                break;
                        }

                        // Right-aligns the text by measuring it with the same font. A value 40 px
                        // wide is drawn at x 1142 - 40 = 1102.
                        Vector2 size = font.MeasureString(display);
                        int measure = (int)size.X;
                        int result = 1142 - measure;
                        spriteBatch.DrawString(font, display, new Vector2(result, statSpotY), Color.White);
                    }
                }
            }

            // The summary box goes at Y 555, below the last slot box at 495. Its two lines are 25
            // px apart, at 557 and 582.
            charSpot.Y = 555;

            spriteBatch.Draw(SpriteCharBoxImage, charSpot, Color.White);

            int diffstatSpotY = 557;

            spriteBatch.DrawString(font, mySys.difficulty + " Mode", new Vector2(965, diffstatSpotY), Color.White);
            spriteBatch.DrawString(font, "Extra Lives x " + Convert.ToString(mySys.extraLives), new Vector2(965, diffstatSpotY + 25), Color.White);
        }

        /// <summary>
        /// Draws the command menu box at (248, 400). When `mySys.BattleMode` is "Player Control",
        /// it also draws a turn box with the acting character's name. It then draws either a text
        /// menu with its cursor, a "press A" prompt, or a cursor over the character panel with hint
        /// text.
        /// </summary>
        public void DrawMenu()
        {
            Vector2 MenuSpot = new Vector2(248, 400);

            spriteBatch.Draw(SpriteMenuBoxImage, MenuSpot, Color.White);

            // The string must match "Player Control" exactly, case included, for the turn box to
            // appear.
            if (mySys.BattleMode == "Player Control")
            {
                Vector2 TurnSpot = new Vector2(130, 400);

                spriteBatch.Draw(SpriteTurnBox, TurnSpot, Color.White);

                int textSpotX = 135;
                float textSpotY = TurnSpot.Y + 5;

                // Indexes `myChar` directly with `mySys.currentTurn`, so the name shown belongs to
                // that turn slot.
                spriteBatch.DrawString(font, myChar[mySys.currentTurn].name, new Vector2(textSpotX, textSpotY), Color.White);
            }
            // A menu whose `visual` flag is false is a grid of text choices. A visual menu instead
            // moves a cursor over the on-screen character boxes.
            if (!myMenu[mySys.whichmenu].visual)
            {

                Vector2 MenuSSpot = new Vector2(0, 0);
                int optionSpotY;

                // When `message` is 0, the choices and cursor are drawn. Any other value shows
                // only the "press A" sprite in the menu box.
                if (mySys.message == 0)
                {
                    // Draws six rows starting at `topChoice`, with up to three columns each. Empty
                    // strings mark blank cells and are skipped.
                    for (int i = myMenu[mySys.whichmenu].topChoice; i < myMenu[mySys.whichmenu].topChoice + 6; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            if (myMenu[mySys.whichmenu].choices[i, j] != "")
                            {
                                int optionSpotX = 268 + (j * 110);
                                // The row position is computed from the absolute row index `i`, at
                                // 35 px per row and 110 px per column. Row 2, column 1 lands at
                                // (378, 485).
                                optionSpotY = 415 + (i * 35);
                                spriteBatch.DrawString(font, myMenu[mySys.whichmenu].choices[i, j], new Vector2(optionSpotX, optionSpotY), Color.White);
                            }
                        }
                    }

                    // `current[0]` is the cursor row and `current[1]` its column. The selector is
                    // drawn 14 px left of and 2 px above its choice text, so `current` {1, 2} puts
                    // it at (474, 448).
                    MenuSSpot.X = 254 + (myMenu[mySys.whichmenu].current[1] * 110);
                    MenuSSpot.Y = 413 + (myMenu[mySys.whichmenu].current[0] * 35);

                    spriteBatch.Draw(SpriteMenuSelectSImage, MenuSSpot, Color.White);
                }
                else
                {
                    // The prompt sits at (455, 562), near the bottom of the menu box.
                    int pressAX = 455;
                    int pressAY = 540 + 22;

                    Vector2 PressASpot = new Vector2(pressAX, pressAY);

                    spriteBatch.Draw(SpritePressA, PressASpot, Color.White);
                }
            }
            else
            {
                Vector2 MenuSSpot = new Vector2(0, 0);

                // On visual menus the cursor moves in 220 px columns and 105 px rows. The row
                // pitch equals the side panel's box spacing, and row 0 starts 6 px above the first
                // box at Y 75. `current` {2, 0} gives (727, 279).
                MenuSSpot.X = 727 + (myMenu[mySys.whichmenu].current[1] * 220);
                MenuSSpot.Y = 69 + (myMenu[mySys.whichmenu].current[0] * 105);

                spriteBatch.Draw(SpriteCharSelect, MenuSSpot, Color.White);

                // Menu 10 shows hint text that depends on `StatusMode`. Mode 1 says the cursor
                // shows stats and A switches to skills, and any other mode says the reverse.
                if (mySys.whichmenu == 10)
                {
                    int moveMsgX = 268;
                    int moveMsgY = 415;

                    if (mySys.StatusMode == 1)
                    {
                        spriteBatch.DrawString(font, "Move the cursor to view character stats.", new Vector2(moveMsgX, moveMsgY), Color.White);

                        // The hint lines sit at Y 415, 465 and 490: a 50 px gap after the first
                        // line, then 25 px before "Press B to exit.".
                        moveMsgY += 50;

                        spriteBatch.DrawString(font, "Press A to view skills.", new Vector2(moveMsgX, moveMsgY), Color.White);

                        moveMsgY += 25;
                    }
                    else
                    {
                        spriteBatch.DrawString(font, "Move the cursor to view character skills.", new Vector2(moveMsgX, moveMsgY), Color.White);

                        moveMsgY += 50;

                        spriteBatch.DrawString(font, "Press A to view stats.", new Vector2(moveMsgX, moveMsgY), Color.White);

                        moveMsgY += 25;
                    }

                    spriteBatch.DrawString(font, "Press B to exit.", new Vector2(moveMsgX, moveMsgY), Color.White);
                }
                else
                {

                    // Other visual menus show a prompt only when `subMode` is exactly "Battle".
                    if (mySys.subMode == "Battle")
                    {
                        int whoMsgX = 268;
                        int whoMsgY = 415;

                        // Turn indexes below 4 pick the target prompt, and 4 and above pick the
                        // other prompt. Elsewhere in this file, turns 4 and up belong to
                        // `myMonster` entries.
                        if (mySys.currentTurn < 4)
                            spriteBatch.DrawString(font, "Select your target!", new Vector2(whoMsgX, whoMsgY), Color.White);
                        else
                            spriteBatch.DrawString(font, "Select your meat shield!", new Vector2(whoMsgX, whoMsgY), Color.White);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the message box at (130, 75) and fills it with one of four things: the highlighted
        /// choice's description, a stat sheet from `menuDesc`, a skill description, or the current
        /// `myTextBox` lines. It may then overlay details of `myAttack` on visual menus.
        /// </summary>
        public void DrawTextBox()
        {
            Vector2 TextSpot = new Vector2(130, 75);

            spriteBatch.Draw(SpriteTextBoxImage, TextSpot, Color.White);

            // With no message showing, the box is rebuilt every frame from the highlighted choice.
            // Its four description strings, `choicesDesc[row, col, 0..3]`, are reloaded and
            // re-wrapped by `FitBoxReal`.
            if (mySys.message == 0)
            {
                myTextBox.ResetBox();
                myTextBox.Change(myMenu[mySys.whichmenu].choicesDesc[myMenu[mySys.whichmenu].current[0], myMenu[mySys.whichmenu].current[1], 0],
                                 myMenu[mySys.whichmenu].choicesDesc[myMenu[mySys.whichmenu].current[0], myMenu[mySys.whichmenu].current[1], 1],
                                 myMenu[mySys.whichmenu].choicesDesc[myMenu[mySys.whichmenu].current[0], myMenu[mySys.whichmenu].current[1], 2],
                                 myMenu[mySys.whichmenu].choicesDesc[myMenu[mySys.whichmenu].current[0], myMenu[mySys.whichmenu].current[1], 3]);
                FitBoxReal();
            }
            else
            {
                // While a message is showing, `myTextBox` is left as it is and the current menu's
                // `Reset` runs instead.
                myMenu[mySys.whichmenu].Reset();
            }

            int lines = 0;

            // Menus above 9 whose `StatusMode` is not 2 show the stat sheet built by
            // `DrawMonsterStats` or `DrawCharStats` for the cursor row. The sheet is drawn at 25
            // px per line with a 5 px inset.
            if (mySys.whichmenu > 9 && mySys.StatusMode != 2)
            {
                // `menuDesc[...].maxLines` sets how many of that slot's `line` entries are drawn,
                // starting from entry 0.
                for (int i = 0; i < menuDesc[myMenu[mySys.whichmenu].current[0]].maxLines; i++)
                {
                    spriteBatch.DrawString(font, menuDesc[myMenu[mySys.whichmenu].current[0]].line[i], new
                        Vector2(menuDesc[myMenu[mySys.whichmenu].current[0]].myX1 + 5, menuDesc[myMenu[mySys.whichmenu].current[0]].myY1 + 5 + (lines * 25)), Color.White);

                    lines++;
                } 
            }
            else if (mySys.whichmenu > 9 && mySys.StatusMode == 2)
            {
                // With `StatusMode` 2, the box is cleared and refilled every frame with a skill
                // description for the cursor's target.
                myTextBox.ResetBox();
                // Column 0 looks up the `myMonster` entry at the cursor row, and any other column
                // looks up the `myChar` entry at that row.
                if (myMenu[mySys.whichmenu].current[1] == 0)
                {
                    // Descriptions are chosen by exact name. A name with no case gets no `Change`
                    // call, so the box keeps only what `ResetBox` left.
                    switch (myMonster[myMenu[mySys.whichmenu].current[0]].name)
                    {
                        case "Bandit":
                            myTextBox.Change("Bandit", "Bandits have no special skills.");
                            break;
                        case "Hedge Mage":
                            myTextBox.Change("Hedge Mage", "Hedge Mages cast Fireball each turn, a spell that deals magical fire damage to your entire party.");
                            break;
                        case "Berserker":
                            myTextBox.Change("Berserker", "Every other turn, Berserkers will use Wild Attack, a technique that deals 2/3rds " +
                                "more damage than their regular attack.");
                            break;
                        case "Bandit Chief":
                            myTextBox.Change("Bandit Chief", "The Bandit Chief has no special skills.");
                            break;
                    }

                    FitBoxReal();
                }
                else
                {
                    // For party members only the name is passed to `Change`. The one-argument form
                    // is used here, unlike the two-string form used for monsters.
                    switch (myChar[myMenu[mySys.whichmenu].current[0]].name)
                    {
                        case "Molly":
                            myTextBox.Change("Molly");
                            break;
                        case "Umiko":
                            myTextBox.Change("Umiko");
                            break;
                        case "Torment":
                            myTextBox.Change("Torment");
                            break;
                        case "Sleet":
                            myTextBox.Change("Sleet");
                            break;
                    }
                    FitBoxReal();
                }

                // Draws one page: `maxLines` entries from `startLine`, 39 px apart with a 14 px
                // left inset. This is the same 39 px pitch `FitBoxReal` uses to work out
                // `maxLines`.
                for (int i = myTextBox.startLine; i < myTextBox.startLine + myTextBox.maxLines; i++)
                {
                    spriteBatch.DrawString(font, myTextBox.line[i], new
                        Vector2(myTextBox.myX1 + 14, myTextBox.myY1 + 5 + (lines * 39)), Color.White);

                    lines++;
                }
            }
            else
            {
                // The same page drawing as above, used for plain messages and menu descriptions.
                for (int i = myTextBox.startLine; i < myTextBox.startLine + myTextBox.maxLines; i++)
                {
                    spriteBatch.DrawString(font, myTextBox.line[i], new
                        Vector2(myTextBox.myX1 + 14, myTextBox.myY1 + 5 + (lines * 39)), Color.White);

                    lines++;
                }
            }

            // On a monster's turn, visual menus other than 10 show the attack card. The attacker
            // is `myMonster[currentTurn - 4]`, so turn 5 shows monster 1. Lines go at offsets 5,
            // 55, 80 and 105.
            if (mySys.currentTurn > 3 && myMenu[mySys.whichmenu].visual && mySys.whichmenu != 10)
            {
                spriteBatch.DrawString(font, myMonster[mySys.currentTurn - 4].The + " is attacking!", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 5), Color.White);

                spriteBatch.DrawString(font, myAttack.name, new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 55), Color.White);

                // The three type tests are independent and match exact strings. A type outside
                // these three draws no power line.
                if (myAttack.type == "Physical")
                    spriteBatch.DrawString(font, "Power: " + Convert.ToString(myAttack.power) + " (Physical)", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 80), Color.White);
                if (myAttack.type == "Magical")
                    spriteBatch.DrawString(font, "Power: " + Convert.ToString(myAttack.power) + " (Magical)", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 80), Color.White);
                if (myAttack.type == "Ignore Defense")
                    spriteBatch.DrawString(font, "Power: " + Convert.ToString(myAttack.power) + " (Ignore Defense)", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 80), Color.White);

                // Only the six listed elements draw an element line. "Elec" is spelled out as
                // "Electricity", and any other value draws nothing.
                switch (myAttack.element)
                {
                    case "Fire":
                        spriteBatch.DrawString(font, "Element: Fire", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 105), Color.White);
                        break;
                    case "Water":
                        spriteBatch.DrawString(font, "Element: Water", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 105), Color.White);
                        break;
                    case "Elec":
                        spriteBatch.DrawString(font, "Element: Electricity", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 105), Color.White);
                        break;
                    case "Earth":
                        spriteBatch.DrawString(font, "Element: Earth", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 105), Color.White);
                        break;
                    case "Dark":
                        spriteBatch.DrawString(font, "Element: Dark", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 105), Color.White);
                        break;
                    case "Light":
                        spriteBatch.DrawString(font, "Element: Light", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 105), Color.White);
                        break;
                }
            }
            // On a party member's turn the card has no "is attacking" header, so each line moves
            // up 50 px (name 5, power 30, element 55).
            if (mySys.currentTurn < 4 && myMenu[mySys.whichmenu].visual && mySys.whichmenu != 10)
            {
                spriteBatch.DrawString(font, myAttack.name, new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 5), Color.White);

                if (myAttack.type == "Physical")
                    spriteBatch.DrawString(font, "Power: " + Convert.ToString(myAttack.power) + " (Physical)", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 30), Color.White);
                if (myAttack.type == "Magical")
                    spriteBatch.DrawString(font, "Power: " + Convert.ToString(myAttack.power) + " (Magical)", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 30), Color.White);
                if (myAttack.type == "Ignore Defense")
                    spriteBatch.DrawString(font, "Power: " + Convert.ToString(myAttack.power) + " (Ignore Defense)", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 30), Color.White);

                switch (myAttack.element)
                {

                    case "Fire":
                        spriteBatch.DrawString(font, "Element: Fire", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 55), Color.White);
                        break;
                    case "Water":
                        spriteBatch.DrawString(font, "Element: Water", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 55), Color.White);
                        break;
                    case "Elec":
                        spriteBatch.DrawString(font, "Element: Electricity", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 55), Color.White);
                        break;
                    case "Earth":
                        spriteBatch.DrawString(font, "Element: Earth", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 55), Color.White);
                        break;
                    case "Dark":
                        spriteBatch.DrawString(font, "Element: Dark", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 55), Color.White);
                        break;
                    case "Light":
                        spriteBatch.DrawString(font, "Element: Light", new Vector2(myTextBox.myX1 + 5, myTextBox.myY1 + 55), Color.White);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a stat sheet for each of the five `myMonster` slots and stores it in
        /// `menuDesc[i]`. Nothing is drawn here: `DrawTextBox` later draws `menuDesc[cursor row]`.
        /// Each sheet is eleven strings: name, blank, five stats, blank, weaknesses, resistances
        /// and immunities.
        /// </summary>
        public void DrawMonsterStats()
        {
            // The same array is reused for every monster. Every index is reassigned on each pass,
            // so nothing carries over between monsters.
            string[] stats = new string[11];

            for (int i = 0; i < 11; i++)
                stats[i] = "";

            for (int i = 0; i < 5; i++)
            {
                string adder = "";

                adder = myMonster[i].name;
                stats[0] = adder;
                stats[1] = " ";

                stats[2] = "Strength: " + Convert.ToString(myMonster[i].Str);

                // `StrKaja` acts as a multiplier where 1 means no change. Above 1, "(k - 1) * 100"
                // is appended with a plus sign, so 1.5 gives " +50%". Below 1 it shows a minus, so
                // 0.75 gives " -25%". The other four stats follow the same pattern.
                if (myMonster[i].StrKaja != 1)
                {
                    if (myMonster[i].StrKaja > 1)
                    {
                        stats[2] += " +" + Convert.ToString((myMonster[i].StrKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[2] += " -" + Convert.ToString((1 - myMonster[i].StrKaja) * 100) + "%";
                    }
                }

                stats[3] = "Magic: " + Convert.ToString(myMonster[i].Mag);

                if (myMonster[i].MagKaja != 1)
                {
                    if (myMonster[i].MagKaja > 1)
                    {
                        stats[3] += " +" + Convert.ToString((myMonster[i].MagKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[3] += " -" + Convert.ToString((1 - myMonster[i].MagKaja) * 100) + "%";
                    }
                }

                stats[4] = "Agility: " + Convert.ToString(myMonster[i].Agi);

                if (myMonster[i].AgiKaja != 1)
                {
                    if (myMonster[i].AgiKaja > 1)
                    {
                        stats[4] += " +" + Convert.ToString((myMonster[i].AgiKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[4] += " -" + Convert.ToString((1 - myMonster[i].AgiKaja) * 100) + "%";
                    }
                }

                stats[5] = "Defense: " + Convert.ToString(myMonster[i].Def);

                if (myMonster[i].DefKaja != 1)
                {
                    if (myMonster[i].DefKaja > 1)
                    {
                        stats[5] += " +" + Convert.ToString((myMonster[i].DefKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[5] += " -" + Convert.ToString((1 - myMonster[i].DefKaja) * 100) + "%";
                    }
                }

                stats[6] = "Magic Defense: " + Convert.ToString(myMonster[i].MDef);

                if (myMonster[i].MDefKaja != 1)
                {
                    if (myMonster[i].MDefKaja > 1)
                    {
                        stats[6] += " +" + Convert.ToString((myMonster[i].MDefKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[6] += " -" + Convert.ToString((1 - myMonster[i].MDefKaja) * 100) + "%";
                    }
                }

                {
                    // `Nope` stays true until the first element is added. It decides whether a ",
                    // " separator is needed and whether "Nothing" is appended. With only FireRes
                    // and DarkRes at 0.5, the line reads "Resistance: Fire, Dark".
                    bool Nope = true;

                    adder = "Resistance: ";

                    // A resistance is listed only when the value is exactly 0.5. Elements are
                    // always checked in the order Earth, Elec, Water, Fire, Light, Dark.
                    if (myMonster[i].EarthRes == 0.5)
                    {
                        adder += "Earth";
                        Nope = false;
                    }
                    if (myMonster[i].ElecRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Elec";
                        Nope = false;
                    }
                    if (myMonster[i].WaterRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Water";
                        Nope = false;
                    }
                    if (myMonster[i].FireRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Fire";
                        Nope = false;
                    }
                    if (myMonster[i].LightRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Light";
                        Nope = false;
                    }
                    if (myMonster[i].DarkRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Dark";
                        Nope = false;
                    }

                    if (Nope)
                        adder += "Nothing";

                    // The blank line goes in `stats[7]` and resistances in `stats[9]`. Weaknesses,
                    // built next, take `stats[8]`, so the weakness line comes before the
                    // resistance line.
                    stats[7] = " ";
                    stats[9] = adder;
                }

                  {
                      bool Nope = true;

                      adder = "Weakness: ";

                      // A weakness is listed only when the value is exactly 2. Values other than
                      // 0.5 and 2 appear in neither list.
                      if (myMonster[i].EarthRes == 2)
                      {
                          adder += "Earth";
                          Nope = false;
                      }
                      if (myMonster[i].ElecRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Elec";
                          Nope = false;
                      }
                      if (myMonster[i].WaterRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Water";
                          Nope = false;
                      }
                      if (myMonster[i].FireRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Fire";
                          Nope = false;
                      }
                      if (myMonster[i].LightRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Light";
                          Nope = false;
                      }
                      if (myMonster[i].DarkRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Dark";
                          Nope = false;
                      }

                      if (Nope)
                          adder += "Nothing";

                      stats[8] = adder;
                  }

                  {
                      bool Nope = true;

                      adder = "Immune: ";

                      // A status resistance of exactly 0 counts as immunity. The statuses are
                      // checked in the order Poison, Stun, Sleep, Charm.
                      if (myMonster[i].PoisonRes == 0)
                      {
                          adder += "Poison";
                          Nope = false;
                      }
                      if (myMonster[i].StunRes == 0)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Stun";
                          Nope = false;
                      }
                      if (myMonster[i].SleepRes == 0)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Sleep";
                          Nope = false;
                      }
                      if (myMonster[i].CharmRes == 0)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Charm";
                         Nope = false;
                      }

                      if (Nope)
                          adder += "Nothing";

                      stats[10] = adder;
                  }

                  // Stores the eleven strings in this monster's `menuDesc` slot. The int overload
                  // of `FitBoxReal` is then called with the same index before `DrawTextBox` reads
                  // that slot's `line` and `maxLines`.
                  menuDesc[i].Change(stats[0], stats[1], stats[2], stats[3], stats[4], stats[5], stats[6], stats[7], stats[8], stats[9], stats[10]);

                  FitBoxReal(i);

            }
        }

        /// <summary>
        /// Builds stat sheets for the four party slots into `menuDesc[0..3]`, the same slots
        /// `DrawMonsterStats` fills. Whichever of the two methods ran last decides what
        /// `DrawTextBox` shows. Each sheet has ten strings and no immunity line.
        /// </summary>
        public void DrawCharStats()
        {
            string[] stats = new string[10];

            for (int i = 0; i < 10; i++)
                stats[i] = "";

            // Only slots 0 to 3 are filled here. The fifth `myChar` entry used by `DrawQuickStats`
            // gets no sheet.
            for (int i = 0; i < 4; i++)
            {
                string adder = "";

                // Titles are fixed by slot index, not read from `myChar[i].name`, so slot 0 is
                // always labelled with the first title whoever is in it.
                switch (i)
                {
                    case 0:
                        adder = "Molly the Were-Zompire";
                        break;
                    case 1:
                        adder = "Umiko the Ninja Pirate";
                        break;
                    case 2:
                        adder = "Torment the Nightmare Demon";
                        break;
                    case 3:
                        adder = "Sleet the Rock Star";
                        break;
                }

                // The level is appended to the title, for example "... LV 7".
                stats[0] = adder + " LV " + Convert.ToString(myChar[i].LV);
                stats[1] = " ";

                stats[2] = "Strength: " + Convert.ToString(myChar[i].Str);

                // A non-zero flat bonus is appended before the percentage modifier. Str 20,
                // StrPower 5 and StrKaja 1.5 read "Strength: 20 +5 +50%".
                if (myChar[i].StrPower != 0)
                {
                    stats[2] += " +" + Convert.ToString(myChar[i].StrPower);
                }

                if (myChar[i].StrKaja != 1)
                {
                    if (myChar[i].StrKaja > 1)
                    {
                        stats[2] += " +" + Convert.ToString((myChar[i].StrKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[2] += " -" + Convert.ToString((1 - myChar[i].StrKaja) * 100) + "%";
                    }
                }

                stats[3] = "Magic: " + Convert.ToString(myChar[i].Mag);

                if (myChar[i].MagPower != 0)
                {
                    stats[3] += " +" + Convert.ToString(myChar[i].MagPower);
                }

                if (myChar[i].MagKaja != 1)
                {
                    if (myChar[i].MagKaja > 1)
                    {
                        stats[3] += " +" + Convert.ToString((myChar[i].MagKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[3] += " -" + Convert.ToString((1 - myChar[i].MagKaja) * 100) + "%";
                    }
                }

                stats[4] = "Agility: " + Convert.ToString(myChar[i].Agi);

                if (myChar[i].AgiPower != 0)
                {
                    stats[4] += " +" + Convert.ToString(myChar[i].AgiPower);
                }

                if (myChar[i].AgiKaja != 1)
                {
                    if (myChar[i].AgiKaja > 1)
                    {
                        stats[4] += " +" + Convert.ToString((myChar[i].AgiKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[4] += " -" + Convert.ToString((1 - myChar[i].AgiKaja) * 100) + "%";
                    }
                }

                stats[5] = "Defense: " + Convert.ToString(myChar[i].Def);

                if (myChar[i].DefPower != 0)
                {
                    stats[5] += " +" + Convert.ToString(myChar[i].DefPower);
                }

                if (myChar[i].DefKaja != 1)
                {
                    if (myChar[i].DefKaja > 1)
                    {
                        stats[5] += " +" + Convert.ToString((myChar[i].DefKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[5] += " -" + Convert.ToString((1 - myChar[i].DefKaja) * 100) + "%";
                    }
                }

                stats[6] = "Magic Defense: " + Convert.ToString(myChar[i].MDef);

                if (myChar[i].MDefPower != 0)
                {
                    stats[6] += " +" + Convert.ToString(myChar[i].MDefPower);
                }

                if (myChar[i].MDefKaja != 1)
                {
                    if (myChar[i].MDefKaja > 1)
                    {
                        stats[6] += " +" + Convert.ToString((myChar[i].MDefKaja - 1) * 100) + "%";
                    }
                    else
                    {
                        stats[6] += " -" + Convert.ToString((1 - myChar[i].MDefKaja) * 100) + "%";
                    }
                }

                {
                    bool Nope = true;

                    adder = "Resistance: ";

                    // Uses the same exact-0.5 and exact-2 tests and the same element order as the
                    // monster sheet. Resistances go into `stats[9]` after the weaknesses in
                    // `stats[8]`.
                    if (myChar[i].EarthRes == 0.5)
                    {
                        adder += "Earth";
                        Nope = false;
                    }
                    if (myChar[i].ElecRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Elec";
                        Nope = false;
                    }
                    if (myChar[i].WaterRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Water";
                        Nope = false;
                    }
                    if (myChar[i].FireRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Fire";
                        Nope = false;
                    }
                    if (myChar[i].LightRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Light";
                        Nope = false;
                    }
                    if (myChar[i].DarkRes == 0.5)
                    {
                        if (!Nope)
                            adder += ", ";
                        adder += "Dark";
                        Nope = false;
                    }

                    if (Nope)
                        adder += "Nothing";

                    stats[7] = " ";
                    stats[9] = adder;
                }

                  {
                      bool Nope = true;

                      adder = "Weakness: ";

                      if (myChar[i].EarthRes == 2)
                      {
                          adder += "Earth";
                          Nope = false;
                      }
                      if (myChar[i].ElecRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Elec";
                          Nope = false;
                      }
                      if (myChar[i].WaterRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Water";
                          Nope = false;
                      }
                      if (myChar[i].FireRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Fire";
                          Nope = false;
                      }
                      if (myChar[i].LightRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Light";
                          Nope = false;
                      }
                      if (myChar[i].DarkRes == 2)
                      {
                          if (!Nope)
                              adder += ", ";
                          adder += "Dark";
                          Nope = false;
                      }

                      if (Nope)
                          adder += "Nothing";

                      stats[8] = adder;
                  }

                  // Ten strings are passed, one fewer than for monsters, because party sheets have
                  // no immunity line.
                  menuDesc[i].Change(stats[0], stats[1], stats[2], stats[3], stats[4], stats[5], stats[6], stats[7], stats[8], stats[9]);

                  FitBoxReal(i);
            }
            
        }

        /// <summary>
        /// Loads a message into `myTextBox` with `Determine` and wraps it at once, so the `line`
        /// entries match the new text before the next draw.
        /// </summary>
        public void TextSet(int whichTextBox, int whichMessage)
        {
            myTextBox.Determine(whichTextBox, whichMessage);
            FitBoxReal();
        }

        /// <summary>
        /// Word-wraps the paragraphs in `myTextBox.text` into `myTextBox.line` so that each line
        /// fits the box width. It also sets `maxLines` to the number of 39 px lines that fit the
        /// box height. Paragraphs are separated by a blank line, except where a paragraph ends on
        /// the last line of a page.
        /// </summary>
        public void FitBoxReal()
        {
            double floor;

            // All 100 entries are cleared first, so lines from a longer earlier text never remain
            // below a shorter new one.
            for (int j = 0; j < 100; j++)
                myTextBox.line[j] = "";

            int enter = 0;
            int curLine = 0;
            int curSpot = 0;

            // `endSpot` sets the character offset where wrapping begins, but only for the first
            // paragraph. After each paragraph ends, `curSpot` goes back to 0.
            curSpot = myTextBox.endSpot;

            // Uses 39 px per line after 10 px of padding. A box 200 px tall gives floor(190 / 39)
            // = 4 lines per page.
            floor = Math.Floor((myTextBox.myY2 - myTextBox.myY1 - 10) / 39.0);

            myTextBox.maxLines = System.Convert.ToInt16(floor);

            // The pixel width a line may reach, 15 px narrower than the box.
            int lineLimit = (myTextBox.myX2 - myTextBox.myX1) - 15;

            // Handles at most 20 paragraphs and stops at the first empty one, so text placed after
            // an empty entry is never wrapped.
            for (int i = 0; i < 20; i++)
            {
                if (myTextBox.text[i] == "")
                    return;

                // Splits the paragraph into one-character strings so the candidate line can grow
                // one character at a time and be measured after each step.
                string[] lineText = new string[myTextBox.text[i].Length];

                for (int j = 0; j < myTextBox.text[i].Length; j++)
                    lineText[j] = myTextBox.text[i].Substring(j, 1);

                string tempLine = "";

                int tempStart = 0;

                enter = 0;
                // Each pass of this loop produces one output line. `enter` becomes 1 once the rest
                // of the paragraph fits on the current line.
                while (enter == 0)
                {
                    tempLine = "";
                    Vector2 size = font.MeasureString(tempLine);
                    int measure = 0;
                    // Scans from `curSpot`, recording the most recent space in `tempStart`. The
                    // scan stops at the first character that pushes the measured width past the
                    // limit.
                    for (int j = curSpot; j < myTextBox.text[i].Length; j++)
                    {
                        if (lineText[j] == " ")
                        {
                            tempStart = j;
                        }
                        tempLine += lineText[j];
                        size = font.MeasureString(tempLine);
                        measure = (int)size.X;
                        // The test is strictly greater, so a line exactly `lineLimit` wide still
                        // fits. If the very last character overflows, this branch wins, so the
                        // paragraph goes on to another line.
                        if (measure > lineLimit)
                        {
                            // A word wider than the box has no space to cut at, so it is cut
                            // where it overflows.
                            if (tempStart < curSpot || lineText[tempStart] != " ")
                            {
                                tempStart = j;
                            }
                            break;
                        }
                        else if (j == myTextBox.text[i].Length - 1)
                        {
                            // The rest of the paragraph fits, so the whole remainder becomes this
                            // line and the paragraph ends.
                            enter = 1;
                            tempStart = myTextBox.text[i].Length;
                            break;
                        }
                    }
                    // The kept text is rebuilt from `curSpot` up to, but not including,
                    // `tempStart`.
                    tempLine = "";
                    // The line is cut at the last space, so that space is dropped and the next
                    // line starts just after it (curSpot = tempStart + 1 below). A cut inside a
                    // word drops nothing, and the next line starts at the cut.
                    for (int j = curSpot; j < tempStart; j++)
                    {
                        tempLine += lineText[j];
                    }
                    myTextBox.line[curLine] = tempLine;

                    // At the end of a paragraph the line index normally skips one, leaving a blank
                    // line before the next paragraph.
                    if (enter == 1)
                    {
                        tempStart = myTextBox.text[i].Length;
                        // If the paragraph ended on the last line of a page (`maxLines * k - 1`
                        // for k = 1 to 5), only one step is taken, so the next page starts with
                        // text rather than a blank. With `maxLines` 4, these page-end lines are 3,
                        // 7, 11, 15 and 19.
                        if (curLine == myTextBox.maxLines - 1 || curLine == ((myTextBox.maxLines) * 2) - 1 ||
                            curLine == ((myTextBox.maxLines) * 3) - 1 || curLine == ((myTextBox.maxLines) * 4) - 1 ||
                            curLine == ((myTextBox.maxLines) * 5) - 1)
                        {
                            curLine++;
                        }
                        else
                        {
                            curLine += 2;
                        }
                        curSpot = 0;
                    }
                    else
                    {
                        // After a cut at a space, the next line starts just past that space. After
                        // a cut inside a word, it starts at the character that overflowed. With
                        // "aaa bbb ccc" overflowing at index 9, the line is "aaa bbb" and the next
                        // line starts at index 8.
                        curSpot = lineText[tempStart] == " " ? tempStart + 1 : tempStart;
                        curLine++;
                    }
                } 
            }
        }
    }
}

/*
 * Sets the help text for each entry of the current menu and draws the enemy status panel during
 * battle. MenuDescriptions reads up to six labels from the menu at mySys.whichmenu and hands each
 * one's description lines to that menu's SetDesc. A few descriptions are built from live state:
 * the score, the current turn's character name, that character's level, or battle rewards.
 * Stage-range labels go through a second lookup after the main switch. EDrawQuickStats reads
 * myMonster, mySys.turn, spriteBatch and font. It draws one box per named monster, with its name,
 * HP, status and turn number.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Storage;

namespace Epiphany_in_Spaaace
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {       
        #region loading editor

        /// <summary>
        /// Fills in descriptions for the menu at mySys.whichmenu, so that index must be valid
        /// before the call. It reads only the first column of the choices table. Any live values it
        /// uses (level, name, score, rewards) are read at call time, so it needs to run again after
        /// they change.
        /// </summary>
        public void MenuDescriptions()
        {
            // Six slots are read, so the choices table needs at least six rows. Slots past the
            // menu's real entries must hold the empty string to be skipped.
            for (int i = 0; i < 6; i++)
            {
                // Reset for each slot. A stage-range key set for one entry therefore never carries
                // into the next. It stays empty for every label except the four stage-range ones.
                string menuLabel = "";
                // Only the empty string is skipped. A null label passes this test, then matches no
                // case in the switch below and gets no description.
                if (myMenu[mySys.whichmenu].choices[i, 0] != "")
                {
                    // Matching is exact and case-sensitive on the displayed label. A label with no
                    // case here gets no SetDesc call from this method, so renaming a menu entry
                    // without renaming its case leaves it undescribed.
                    switch (myMenu[mySys.whichmenu].choices[i, 0])
                    {
                        // Skill entries pass two lines to SetDesc: the first describes the effect,
                        // and the second gives cost, targeting and attack type. The text is fixed
                        // and does not change with level or the acting character.
                        case "Howl at the Moon":
                            myMenu[mySys.whichmenu].SetDesc(i, "This skill increases all allies' strength and defense by 25% for the rest of the battle.", "1MP. Multiple Targets. Special.");
                            break;
                        case "Frothing Bite":
                            myMenu[mySys.whichmenu].SetDesc(i, "This attack deals damage and poisons the enemy.", "1MP. Single Target. Physical Attack.");
                            break;
                        case "Wolf Pack":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell summons a wolf pack to attack the enemies with poison attacks.", "3MP. Multiple Targets. Physical Attack.");
                            break;
                        case "Braaains":
                            myMenu[mySys.whichmenu].SetDesc(i, "This attack deals 50% extra damage and also boosts Molly's magic ability by 25% for the rest of the battle.", "1MP. Single Target. Physical Attack.");
                            break;
                        case "Bury Alive":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell buries the target under a pile of dirt.", "1MP. Single Target. Magical Earth Attack.");
                            break;
                        case "Mob Mentality":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell summons a horde of zombies to attack with Molly.", "2MP. Multiple Targets. Physical Attack.");
                            break;
                        case "Blood Transfusion":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell drains life from an enemy and restores half of Molly's Maximum MP.", "0MP. Single Target. Magic Attack.");
                            break;
                        case "Charm":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell charms an enemy for 1 turn.", "2MP. Single Target. Special.");
                            break;
                        case "Batter Up":
                            myMenu[mySys.whichmenu].SetDesc(i, "This powerful attack deals double damage.", "1MP. Single Target. Physical Attack.");
                            break;
                        case "Holy Light":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell deals 50% extra damage.", "1MP. Single Target. Magical Light Attack.");
                            break;
                        case "Divine Retribution":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell deals 50% extra damage to all enemies.", "3MP. Multiple Targets. Magical Light Attack.");
                            break;
                        case "Chosen One":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell gives Molly resistance to darkness attacks and doubles the power of her light attacks.", "4MP. Self Target. Special.");
                            break;
                        case "Assassinate":
                            myMenu[mySys.whichmenu].SetDesc(i, "This attack deals extra damage depending on how much faster Umiko is than her target.", "1MP. Single Target. Physical Attack.");
                            break;
                        case "Night Breeze":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell increases all allies' agility by 25% for the rest of the battle.", "1MP. Multiple Targets. Special.");
                            break;
                        case "Shobo Strike":
                            myMenu[mySys.whichmenu].SetDesc(i, "This attack deals damage and stuns the target for 1 turn.", "1MP. Single Target. Physical Attack.");
                            break;
                        case "Ninja Stars":
                            myMenu[mySys.whichmenu].SetDesc(i, "This attack throws ninja stars that deal damage to all enemies at once.", "2MP. Multiple Targets. Physical Attack.");
                            break;
                        case "Penumbral Replication":
                            myMenu[mySys.whichmenu].SetDesc(i, "This skill create duplicates of Umiko that will distract the enemies allowing her to sneak up on them (her next attack will deal drastically more damage).", "2MP. Self Target. Special.");
                            break;
                        case "Walk the Plank":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell creates the illusion of drowning and being attacked by sharks in the target's mind.", "1MP. Single Target. Magical Water Attack.");
                            break;
                        case "Molotov Rum":
                            myMenu[mySys.whichmenu].SetDesc(i, "This skill throws a molotov rum explosive at the enemy party.", "2MP. Multiple Targets. Magical Fire Attack.");
                            break;
                        case "Flintlock Pistol":
                            myMenu[mySys.whichmenu].SetDesc(i, "This attack ignores the enemy's defense.", "1MP. Single Target. Physical Attack.");
                            break;
                        case "Arr!":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell gives the user Arr! status (spells no longer cost MP to use).", "0MP. Self Target. Special.");
                            break;
                        case "Extinguish Life":
                            myMenu[mySys.whichmenu].SetDesc(i, "This darkness based attack deals damage and inflicts the Vulnerable status ailment (the enemy takes 50% more damage the next time its hurt).", "2MP. Single Target. Magical Darkness Attack.");
                            break;
                        case "Death Chime":
                            myMenu[mySys.whichmenu].SetDesc(i, "This darkness attack deals 50% extra damage when there is only 1 enemy left alive.", "1MP. Single Target. Magical Darkness Attack.");
                            break;
                        // The cost line says "All MP" rather than a number. It is text only; this
                        // method computes no MP cost.
                        case "Shadow Explosion":
                            myMenu[mySys.whichmenu].SetDesc(i, "This darkness attack deals double damage to all enemies at the cost of all of Torment's MP.", "All MP. Multiple Targets. Magical Darkness Attack.");
                            break;
                        case "Waves of Darkness":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell deals darkness damage to all enemies.", "4MP. Multiple Targets. Magical Darkness Attack.");
                            break;
                        case "Endless Night":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell deals darkness damage to all enemies at the beginning of each round.", "6MP. Multiple Targets. Magical Darkness Attack.");
                            break;
                        case "Restless Dreams":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell puts an enemy to sleep for 2 turns.", "1MP. Single Target. Special.");
                            break;
                        case "Drowsy":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell reduces the agility of all enemies by 25%.", "1MP. Multiple Targets. Special.");
                            break;
                        case "Hopelessness":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell reduces all stats by 25%.", "1MP. Single Target. Special.");
                            break;
                        case "Corruption":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell removes an enemy's resistance to darkness attacks or adds a weakness to darkness attacks.", "1MP. Single Target. Special.");
                            break;
                        case "Summon Groupie":
                            myMenu[mySys.whichmenu].SetDesc(i, "This skill summons a groupie who will glady sacrifice herself to protect Sleet.  Sleet takes less damage the next time he's hit.", "1MP. Self. Special.");
                            break;
                        case "Jam Session":
                            myMenu[mySys.whichmenu].SetDesc(i, "This skill allows the user to take two additional turns.  It can only be used once per round.", "2MP. Self Target. Special.");
                            break;
                        case "Sign Autograph":
                            myMenu[mySys.whichmenu].SetDesc(i, "This skill gives an ally Starstruck status (all stats get an extra boost).", "1MP. Single Target. Special.");
                            break;
                        case "Star Presence":
                            myMenu[mySys.whichmenu].SetDesc(i, "This skill gives all allies Starstruck status (all stats get an extra boost).", "3MP. Multiple Targets. Special.");
                            break;
                        case "Electric Guitar":
                            myMenu[mySys.whichmenu].SetDesc(i, "This attack deals electric damage.", "1MP. Single Target. Magical Electric Damage.");
                            break;
                        case "Guitar Smash":
                            myMenu[mySys.whichmenu].SetDesc(i, "This attack deals 50% extra damage.", "1MP. Single Target. Physical Fire Damage.");
                            break;
                        case "Windmill":
                            myMenu[mySys.whichmenu].SetDesc(i, "This technique deals electric damage to all enemies.", "2MP. Multiple Targets. Magical Electric Damage.");
                            break;
                        case "Power Chord":
                            myMenu[mySys.whichmenu].SetDesc(i, "This technique boosts the power of your electricity attacks by 25% (useable up to 4 times for 100% bonus).", "0MP. Self Target. Special.");
                            break;
                        // The first line here is word for word the same as the one under "Night
                        // Breeze". The two are separate literals, so editing one does not change
                        // the other.
                        case "Boy Band Ditty":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell increases all allies' agility by 25% for the rest of the battle.", "1MP. Multiple Targets. Special.");
                            break;
                        // Same effect text as "Howl at the Moon", kept as its own literal.
                        case "Heavy Metal Anthem":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell increases all allies' strength and defense by 25% for the rest of the battle.", "1MP. Multiple Targets. Special.");
                            break;
                        case "Prog Rock Madrigal":
                            myMenu[mySys.whichmenu].SetDesc(i, "This spell increases all allies' magic and magic defense by 25% for the rest of the battle.", "1MP. Multiple Targets. Special.");
                            break;

                            #region spirit orbmenu 0

                        // The two score elements are turned into strings and joined, not added.
                        // For example, score[0] = 12 and score[1] = 5 gives "Score = 125", while 1
                        // and 25 also give "125".
                        case "Stage Select":
                            myMenu[mySys.whichmenu].SetDesc(i, "Choose one of 20 stages to play!", "Score = " + Convert.ToString(GameState.score[0]) + Convert.ToString(GameState.score[1]));
                            break;
                        // Uses the one-line form of SetDesc, as do the other single-sentence
                        // entries below.
                        case "Storage Device":
                            myMenu[mySys.whichmenu].SetDesc(i, "Change the storage device for saving your game.");
                            break;
                        // The first line is a fixed literal. This method reads no music setting,
                        // so the text does not follow the actual music state.
                        case "Music Options":
                            myMenu[mySys.whichmenu].SetDesc(i, "Music currently set to \"Super Off\"", "Press A to change music settings.");
                            break;
                        // The name comes from myChar at mySys.currentTurn, so that index must
                        // point at the character being offered the revive. The name is read twice,
                        // once for each line.
                        case "Revive":
                            myMenu[mySys.whichmenu].SetDesc(i, "You can use one of your Extra Lives to revive " + myChar[mySys.currentTurn].name + " to full HP instantly.", "Or save your extra lives if you think you can win this battle without " + myChar[mySys.currentTurn].name + "'s help (all allies regain full HP at the end of battle).");
                            break;
                        // Both revive choices build the same two lines. The explanation stays the
                        // same whichever of the two entries is highlighted.
                        case "Don't Revive":
                            myMenu[mySys.whichmenu].SetDesc(i, "You can use one of your Extra Lives to revive " + myChar[mySys.currentTurn].name + " to full HP instantly.", "Or save your extra lives if you think you can win this battle without " + myChar[mySys.currentTurn].name + "'s help (all allies regain full HP at the end of battle).");
                            break;
                        // Single-line description for the exit entry.
                        case "Exit":
                            myMenu[mySys.whichmenu].SetDesc(i, "Press A to exit the game.");
                            break;

                        #endregion

                        #region battle 12

                        // The range entries call no SetDesc here. They only store a key for the
                        // lookup after this switch.
                        case "Stages 1-5":
                            menuLabel = "Stages 1-5";
                            break;
                        // This case and the next two also store "Stages 1-5", not their own range.
                        // All four range entries therefore reach the same case below and get the
                        // same one-line description.
                        case "Stages 6-10":
                            menuLabel = "Stages 1-5";
                            break;
                        case "Stages 11-15":
                            menuLabel = "Stages 1-5";
                            break;
                        case "Stages 16-20":
                            menuLabel = "Stages 1-5";
                            break;
                        // Each single-stage entry gets one line naming its stage. There are twenty
                        // near-identical cases, so adding a stage means adding both a label and a
                        // case.
                        case "Stage 1":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 1");
                            break;
                        case "Stage 2":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 2");
                            break;
                        case "Stage 3":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 3");
                            break;
                        case "Stage 4":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 4");
                            break;
                        case "Stage 5":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 5");
                            break;
                        case "Stage 6":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 6");
                            break;
                        case "Stage 7":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 7");
                            break;
                        case "Stage 8":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 8");
                            break;
                        case "Stage 9":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 9");
                            break;
                        case "Stage 10":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 10");
                            break;
                        case "Stage 11":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 11");
                            break;
                        case "Stage 12":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 12");
                            break;
                        case "Stage 13":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 13");
                            break;
                        case "Stage 14":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 14");
                            break;
                        case "Stage 15":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 15");
                            break;
                        case "Stage 16":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 16");
                            break;
                        case "Stage 17":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 17");
                            break;
                        case "Stage 18":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 18");
                            break;
                        case "Stage 19":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 19");
                            break;
                        case "Stage 20":
                            myMenu[mySys.whichmenu].SetDesc(i, "Play Stage 20");
                            break;
                        // The plain attack entry gets a single fixed line.
                        case "Attack":
                            myMenu[mySys.whichmenu].SetDesc(i, "Attack the enemy with a regular attack.");
                            break;


                        #region battle end

                        // Skill-family entries list the skills open at the acting character's
                        // level, using myChar[mySys.currentTurn].LV. The bands are < 8, 8 to 15,
                        // and >= 16, so exactly one branch runs for any level. For example, LV 10
                        // fails the first and third tests and shows two skills, with "Next skill
                        // learned at LV16". The top band passes one line and omits the next-level
                        // hint.
                        case "Werewolf Skills":
                            if (myChar[mySys.currentTurn].LV < 8)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Werewolf skills: Howl at the Moon", "Next skill learned at LV8");
                            }
                            if (myChar[mySys.currentTurn].LV >= 8 && myChar[mySys.currentTurn].LV < 16)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Werewolf skills: Howl at the Moon, Frothing Bite", "Next skill learned at LV16");
                            }
                            if (myChar[mySys.currentTurn].LV >= 16)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Werewolf skills: Howl at the Moon, Frothing Bite, Wolf Pack");
                            }
                            break;
                        // Bands are < 2, 2 to 11, and >= 12. At LV 2, the first test fails and the
                        // second passes, so the entry lists Braaains and Bury Alive and points to
                        // LV12.
                        case "Zombie Skills":
                            if (myChar[mySys.currentTurn].LV < 2)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Zombie skills: Braaains", "Next skill learned at LV2");
                            }
                            if (myChar[mySys.currentTurn].LV >= 2 && myChar[mySys.currentTurn].LV < 12)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Zombie skills: Braaains, Bury Alive", "Next skill learned at LV12");
                            }
                            if (myChar[mySys.currentTurn].LV >= 12)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Zombie skills: Braaains, Bury Alive, Mob Mentality");
                            }
                            break;
                        // Bands are < 6, 6 to 13, and >= 14. The thresholds are written both in
                        // the tests and in the hint strings, so changing one without the other
                        // makes the hint disagree with the list.
                        case "Vampire Skills":
                            if (myChar[mySys.currentTurn].LV < 6)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Vampire skills: Blood Transfusion", "Next skill learned at LV6");
                            }
                            if (myChar[mySys.currentTurn].LV >= 6 && myChar[mySys.currentTurn].LV < 14)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Vampire skills: Blood Transfusion, Charm", "Next skill learned at LV14");
                            }
                            if (myChar[mySys.currentTurn].LV >= 14)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Vampire skills: Blood Transfusion, Charm, Batter Up");
                            }
                            break;
                        // Bands are < 18, 18 to 19, and >= 20. A character at LV 19 falls in the
                        // middle band and is told the last skill comes at LV20.
                        case "Heroine Skills":
                            if (myChar[mySys.currentTurn].LV < 18)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Heroine skills: Holy Light", "Next skill learned at LV18");
                            }
                            if (myChar[mySys.currentTurn].LV >= 18 && myChar[mySys.currentTurn].LV < 20)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Heroine skills: Holy Light, Divine Retribution", "Next skill learned at LV20");
                            }
                            if (myChar[mySys.currentTurn].LV >= 20)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Heroine skills: Holy Light, Divine Retribution, Chosen One");
                            }
                            break;
                        // Five bands: < 4, 4 to 7, 8 to 9, 10 to 14, and >= 15. At LV 9 only the
                        // third test holds, giving three skills and "Next skill learned at LV10".
                        case "Ninja Skills":
                            if (myChar[mySys.currentTurn].LV < 4)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Ninja skills: Assassinate", "Next skill learned at LV4");
                            }
                            if (myChar[mySys.currentTurn].LV >= 4 && myChar[mySys.currentTurn].LV < 8)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Ninja skills: Assassinate, Night Breeze", "Next skill learned at LV8");
                            }
                            if (myChar[mySys.currentTurn].LV >= 8 && myChar[mySys.currentTurn].LV < 10)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Ninja skills: Assassinate, Night Breeze, Shobo Strike", "Next skill learned at LV10");
                            }
                            if (myChar[mySys.currentTurn].LV >= 10 && myChar[mySys.currentTurn].LV < 15)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Ninja skills: Assassinate, Night Breeze, Shobo Strike, Ninja Stars", "Next skill learned at LV15");
                            }
                            if (myChar[mySys.currentTurn].LV >= 15)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Ninja skills: Assassinate, Night Breeze, Shobo Strike, Ninja Stars, Penumbral Replication");
                            }
                            break;
                        // Four bands split at 6, 13 and 19. Each upper bound equals the next lower
                        // bound, so no level is missed or matched twice.
                        case "Pirate Skills":
                            if (myChar[mySys.currentTurn].LV < 6)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Pirate skills: Walk the Plank", "Next skill learned at LV6");
                            }
                            if (myChar[mySys.currentTurn].LV >= 6 && myChar[mySys.currentTurn].LV < 13)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Pirate skills: Walk the Plank, Molotov Rum", "Next skill learned at LV13");
                            }
                            if (myChar[mySys.currentTurn].LV >= 13 && myChar[mySys.currentTurn].LV < 19)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Pirate skills: Walk the Plank, Molotov Rum, Flintlock Pistol", "Next skill learned at LV19");
                            }
                            if (myChar[mySys.currentTurn].LV >= 19)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Pirate skills: Walk the Plank, Molotov Rum, Flintlock Pistol, Arr!");
                            }
                            break;
                        // Five bands split at 7, 11, 13 and 20. Each branch repeats the full list
                        // rather than appending to it, so a renamed skill must change in every
                        // branch from its first level on.
                        case "Darkness Skills":
                            if (myChar[mySys.currentTurn].LV < 7)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Darkness skills: Extinguish Life", "Next skill learned at LV7");
                            }
                            if (myChar[mySys.currentTurn].LV >= 7 && myChar[mySys.currentTurn].LV < 11)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Darkness skills: Extinguish Life, Death Chime", "Next skill learned at LV11");
                            }
                            if (myChar[mySys.currentTurn].LV >= 11 && myChar[mySys.currentTurn].LV < 13)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Darkness skills: Extinguish Life, Death Chime, Shadow Explosion", "Next skill learned at LV13");
                            }
                            if (myChar[mySys.currentTurn].LV >= 13 && myChar[mySys.currentTurn].LV < 20)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Darkness skills: Extinguish Life, Death Chime, Shadow Explosion, Waves of Darkness", "Next skill learned at LV20");
                            }
                            if (myChar[mySys.currentTurn].LV >= 20)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Darkness skills: Extinguish Life, Death Chime, Shadow Explosion, Waves of Darkness, Endless Night");
                            }
                            break;
                        // Four bands split at 5, 10 and 17. The top branch passes only one line to
                        // SetDesc.
                        case "Nightmare Skills":
                            if (myChar[mySys.currentTurn].LV < 5)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Nightmare skills: Restless Dreams", "Next skill learned at LV5");
                            }
                            if (myChar[mySys.currentTurn].LV >= 5 && myChar[mySys.currentTurn].LV < 10)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Nightmare skills: Restless Dreams, Drowsy", "Next skill learned at LV10");
                            }
                            if (myChar[mySys.currentTurn].LV >= 10 && myChar[mySys.currentTurn].LV < 17)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Nightmare skills: Restless Dreams, Drowsy, Hopelessness", "Next skill learned at LV17");
                            }
                            if (myChar[mySys.currentTurn].LV >= 17)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Nightmare skills: Restless Dreams, Drowsy, Hopelessness, Corruption");
                            }
                            break;
                        // Four bands split at 5, 9 and 19. At LV 19 the last test holds and all
                        // four skills are listed with no hint.
                        case "Star Skills":
                            if (myChar[mySys.currentTurn].LV < 5)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Star skills: Summon Groupie", "Next skill learned at LV5");
                            }
                            if (myChar[mySys.currentTurn].LV >= 5 && myChar[mySys.currentTurn].LV < 9)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Star skills: Summon Groupie, Jam Session", "Next skill learned at LV9");
                            }
                            if (myChar[mySys.currentTurn].LV >= 9 && myChar[mySys.currentTurn].LV < 19)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Star skills: Summon Groupie, Jam Session, Sign Autograph", "Next skill learned at LV19");
                            }
                            if (myChar[mySys.currentTurn].LV >= 19)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Star skills: Summon Groupie, Jam Session, Sign Autograph, Star Presence");
                            }
                            break;
                        // Four bands split at 3, 12 and 16, following the same pattern of one line
                        // of skills plus a next-level hint.
                        case "Guitar Skills":
                            if (myChar[mySys.currentTurn].LV < 3)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Guitar skills: Electric Guitar", "Next skill learned at LV3");
                            }
                            if (myChar[mySys.currentTurn].LV >= 3 && myChar[mySys.currentTurn].LV < 12)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Guitar skills: Electric Guitar, Guitar Smash", "Next skill learned at LV12");
                            }
                            if (myChar[mySys.currentTurn].LV >= 12 && myChar[mySys.currentTurn].LV < 16)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Guitar skills: Electric Guitar, Guitar Smash, Windmill", "Next skill learned at LV16");
                            }
                            if (myChar[mySys.currentTurn].LV >= 16)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Guitar skills: Electric Guitar, Guitar Smash, Windmill, Power Chord");
                            }
                            break;
                        // Three bands split at 10 and 14. The level is read from the character
                        // whose turn it is, not from any stored skill list.
                        case "Song Skills":
                            if (myChar[mySys.currentTurn].LV < 10)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Song skills: Boy Band Ditty", "Next skill learned at LV10");
                            }
                            if (myChar[mySys.currentTurn].LV >= 10 && myChar[mySys.currentTurn].LV < 14)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Song skills: Boy Band Ditty, Heavy Metal Anthem", "Next skill learned at LV14");
                            }
                            if (myChar[mySys.currentTurn].LV >= 14)
                            {
                                myMenu[mySys.whichmenu].SetDesc(i, "Available Song skills: Boy Band Ditty, Heavy Metal Anthem, Prog Rock Madrigal");
                            }
                            break;
                        #endregion

                        // Battle entries pass three lines. The first is the current reward from
                        // mySys.reward, and the second is this battle's reward. Both are formatted
                        // through myBattle[0].RewardDesc, while the reward value itself comes from
                        // the battle's own slot. "Battle A" reads myBattle[0].reward and passes an
                        // empty third line.
                        case "Battle A":
                            myMenu[mySys.whichmenu].SetDesc(i, "Current " + myBattle[0].RewardDesc(mySys.reward), "Win this battle to obtain the following " + myBattle[0].RewardDesc(myBattle[0].reward), "");
                            break;
                        // Battle letters map to indices in order: B is 1, C is 2, D is 3 and E is
                        // 4. myBattle therefore needs at least five entries for these cases.
                        case "Battle B":
                            myMenu[mySys.whichmenu].SetDesc(i, "Current " + myBattle[0].RewardDesc(mySys.reward), "Win this battle to obtain the following " + myBattle[0].RewardDesc(myBattle[1].reward), "");
                            break;
                        case "Battle C":
                            myMenu[mySys.whichmenu].SetDesc(i, "Current " + myBattle[0].RewardDesc(mySys.reward), "Win this battle to obtain the following " + myBattle[0].RewardDesc(myBattle[2].reward), "");
                            break;
                        case "Battle D":
                            myMenu[mySys.whichmenu].SetDesc(i, "Current " + myBattle[0].RewardDesc(mySys.reward), "Win this battle to obtain the following " + myBattle[0].RewardDesc(myBattle[3].reward), "");
                            break;
                        case "Battle E":
                            myMenu[mySys.whichmenu].SetDesc(i, "Current " + myBattle[0].RewardDesc(mySys.reward), "Win this battle to obtain the following " + myBattle[0].RewardDesc(myBattle[4].reward), "");
                            break;
                        // The boss entry shows the current reward but no battle reward. Its third
                        // line states that the other battles come first, but this method only
                        // shows that text and does not enforce it.
                        case "Boss Battle":
                            myMenu[mySys.whichmenu].SetDesc(i, "Current " + myBattle[0].RewardDesc(mySys.reward), "Win this battle to complete the stage.", "You can only fight this battle after winning all other battles.");
                            break;

                        #endregion
                    }

                    #region battle label

                    // Second lookup, for entries that stored a key instead of setting text. It
                    // runs only when the main switch set menuLabel, which for now means only the
                    // stage-range entries.
                    if (menuLabel != "")
                    {
                        // Only the "Stages 1-5" key has a case. Any other key stored above would
                        // pass the empty check but produce no description.
                        switch (menuLabel)
                        {
                            case "Stages 1-5":
                                myMenu[mySys.whichmenu].SetDesc(i, "Select the Stage that you wish to play.");
                                break;
                        }
                    }
                    #endregion
                }
            }
        }
        #endregion

        /// <summary>
        /// Draws quick stats of enemies.
        /// </summary>
        public void EDrawQuickStats()
        {
            // X stays fixed at 740 for every box. Y is set again for each monster, so its starting
            // 0 is never drawn.
            Vector2 myVec = new Vector2();
            myVec.X = 740;
            myVec.Y = 0;

            // Five monster slots are read, so myMonster needs at least five entries. A slot with
            // an empty name is skipped, but its row position stays reserved. An empty slot
            // therefore leaves a gap rather than moving later boxes up.
            for (int c = 0; c < 5; c++)
            {
                if (myMonster[c].name != "")
                {
                    // Boxes sit 105 pixels apart starting at 75. For example, slot 2 is placed at
                    // 75 + 2 * 105 = 285.
                    myVec.Y = 75 + c * 105;

                    // The box is drawn before its text lines, so in call order the text comes
                    // after it. This needs spriteBatch to be between Begin and End, as
                    // SpriteBatch.Draw requires.
                    spriteBatch.Draw(SpriteCharBoxImage, myVec, Color.White);
                    // Four text rows are laid out, but neither switch gives row 3 any text. That
                    // row draws two empty strings.
                    for (int i = 0; i < 4; i++)
                    {
                        // The offsets -3 and +5 net to +2, so rows start 2 pixels below the box
                        // top and step by 25. For slot 1, row 2: 75 - 3 + 105 + 5 + 50 = 232.
                        int yVec = 75 - 3 + c * 105 + 5 + i * 25;
                        string myString = "";
                        // Left column: the name in row 0, the literal "HP " in row 1, and a status
                        // word in row 2.
                        switch (i)
                        {
                            case 0: myString = myMonster[c].name; break;
                            case 1: myString = "HP "; break;
                            // The status checks run in sequence and each match overwrites the
                            // last. The shown word is therefore the last that applies: Defeated,
                            // then Poisoned, Stunned, Asleep, Charmed and Vulnerable. A monster
                            // that is both charmed and poisoned shows "Poisoned". If none apply,
                            // the row stays empty.
                            case 2: if (myMonster[c].Curse != 0) { myString = "Vulnerable"; }
                                if (myMonster[c].Charm != 0) { myString = "Charmed"; }
                                if (myMonster[c].Sleep != 0) { myString = "Asleep"; }
                                if (myMonster[c].Stun != 0) { myString = "Stunned"; }
                                if (myMonster[c].Poison != 0) { myString = "Poisoned"; }
                                // Zero HP is checked last, so "Defeated" replaces any status still
                                // set on a monster at 0 HP.
                                if (myMonster[c].HP == 0) { myString = "Defeated"; }
                                break;
                        }
                        // Left text starts at x = 745, 5 pixels inside the box's left edge at 740.
                        spriteBatch.DrawString(font, myString, new Vector2(745, yVec), Color.White);

                        // Right column: the turn number in row 0, the HP figures in row 1, and
                        // nothing in row 2.
                        switch (i)
                        {
                            case 0:
                                // Cleared first so the name from the left column is not drawn
                                // again on the right when no turn number applies.
                                myString = "";
                                // Monster c reads turn slot c + 4, so mySys.turn needs at least
                                // nine entries. Values 0 and 1000 show nothing; any other value,
                                // such as 3, shows "#3".
                                if (mySys.turn[c + 4] != 0 && mySys.turn[c + 4] != 1000) { myString = "#" + Convert.ToString(mySys.turn[c + 4]); }
                                break;
                            // Shown as current over maximum. For example, 40 and 120 give "40 /
                            // 120".
                            case 1: myString = Convert.ToString(myMonster[c].HP) + " / " + Convert.ToString(myMonster[c].MaxHP); break;
                            // This reset is needed because myString still holds the status word
                            // from the left column. Without it, the status would also appear
                            // right-aligned.
                            case 2: myString = ""; break;
                        }
                        // The string is measured with the same font used to draw it, so the right
                        // edge lands at x = 922. For example, a measured width of 40.6 truncates
                        // to 40 and the text starts at 882.
                        Vector2 myText = font.MeasureString(myString);
                        int Xtext = (int)myText.X;
                        int Xvec = 922 - Xtext;

                        // Drawn for every row, including rows whose right-hand string is empty.
                        spriteBatch.DrawString(font, myString, new Vector2(Xvec, yVec), Color.White);
                    }
                }
            }
        }
    }
}

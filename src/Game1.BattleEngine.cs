/*
 * Runs one step of a turn-based battle between four party members and up to five monsters on each
 * call, driven by the string mySys.BattleMode and the integer mySys.initialize. The nine entries
 * of mySys.turn hold the action order: slots 0-3 are party members and 4-8 are monsters, 1000
 * means not yet ordered and 0 means done or out. The mode blocks run top to bottom in one call, so
 * a mode set early (Subtract to Flow to a control mode) is handled in that same call, while a mode
 * set further down waits for the next call. Modes such as EResultsX, ResultsX or EPoison have no
 * block of their own: they sit until mySys.finishMessage is 1, and the closing switch then picks
 * the next mode.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Epiphany_in_Spaaace
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
       /// <summary>
       /// The battle only moves forward across repeated calls. While a menu choice or a message is
       /// pending, a call returns with the mode unchanged, and the next call tests the same
       /// conditions again.
       /// </summary>
       public void BattleEngine()
        {
			int a;
			// Round 0 marks a battle that has not started. Every slot is set to 1000 so that the
			// round check below sees a finished round and opens round 1 in this same call. The
			// reward stored in mySys.reward by the Battle Victory block of the last won battle is
			// applied here once.
			if(mySys.round == 0)
			{
				for(a = 0; a < 9; a++)
				{
					mySys.turn[a] = 1000;
				}
				// Reward 1 sets Stun to 1 on all five monsters, so each loses its first action
				// through the Stun branch of Enemy Control. Reward 3 gives every party member an
				// MP gain of 100000, and reward 4 sets each member's DefPower to 5. Other reward
				// values are read elsewhere: 5 in the Attack choice and 2 in Dark damage.
				switch (mySys.reward)
				{
					case 1:
						for(int b = 0; b < 5; b++)
						{
							myMonster[b].Stun = 1;
						}
						break;
					case 3:
						for(int c = 0; c < 4; c++)
						{
							myChar[c].GainMP(100000);
						}
						break;
					case 4:
						for(int d = 0; d < 4; d++)
						{
							myChar[d].DefPower = 5;
						}
						break;
				}
			}
			// A round is over when no slot holds a pending order number, that is when every entry
			// is either 0 (acted or out) or 1000 (never ordered). While any slot still waits with
			// a count of 1 or more, this stays false and the round goes on.
			bool setround = true;
			for (int e = 0; e < 9; e++)
			{
				if(mySys.turn[e] != 0 && mySys.turn[e] != 1000 )
				{
					setround = false;
				}
			}
			if(setround)
			{
				mySys.round++;

				// The round number is capped at 100. Once there it stays at 100, which also fixes
				// the monster AI index that is computed from the round.
				if(mySys.round > 100)
				{
					mySys.round = 100;
				}

				bool turnsrepeat = false;

				// Every slot goes back to unordered before dead monsters are taken out. Dead party
				// members keep their slot, so their turn can still come up and offer a revival.
				for(int f = 0; f < 9; f++)
				{
					mySys.turn[f] = 1000;
				}
				for(int r = 0; r < 5; r++)
				{
					// A monster with HP 0 gets 0, which keeps it out of the ordering loop below
					// and counts it as done for the round-end check.
					if(myMonster[r].HP == 0)
					{
						mySys.turn[r + 4] = 0;
					}
				}

				// t is the next order number to hand out, u is the best agility seen in the
				// current pass, and v is the slot that holds it.
				int t = 0;
				int u = 0;
				int v = 0;
				// Each pass gives order number t to the fastest slot still at 1000, until none is
				// left. The raw Agi field is compared, not TrueAgi. Party members are scanned
				// first and a later candidate must be strictly faster, so ties go to the lower
				// slot and to a member over a monster. Example: members with Agi 10, 15, 8 and 12,
				// and monsters with 15 and 9 (the rest dead). Slot 1 gets 1 because the monster's
				// 15 does not beat 15. Then slot 4 gets 2, slot 3 gets 3, slot 0 gets 4, slot 5
				// gets 5 and slot 2 gets 6.
				while(!turnsrepeat)
				{
					t++;
					u = 0;
					v = 0;
					for (int w = 0; w < 4; w++)
					{
						if(mySys.turn[w] == 1000 && myChar[w].Agi > u)
						{
							v = w;
							u = myChar[w].Agi;
						}
					}
					for (int x = 0; x < 5; x++)
					{
						if(mySys.turn[x + 4] == 1000 && myMonster[x].Agi > u)
						{
							v = x + 4;
							u = myMonster[x].Agi;
						}
					}
					// The order numbers run from 1 upward with no gaps. Subtract later counts them
					// all down, so the slot that holds 1 is always the one due to act.
					mySys.turn[v] = t;
					turnsrepeat = true;
					for (int y = 0; y < 9; y++)
					{
						if(mySys.turn[y] == 1000)
						{
							turnsrepeat = false;
						}
					}
				}
                // With the order set, the menu and text box are cleared and the round banner is
                // shown. The end of that message is handled in the Round Start case of the closing
                // switch, which moves to Flow or first plays the Endless Night strike.
                myMenu[mySys.whichmenu].Reset();
                mySys.BattleMode = "Round Start";
                mySys.page = 0;
                myTextBox.ResetBox();
                myTextBox.Change("Round " + Convert.ToString(mySys.round) + "...Fight!", "Current " + myBattle[0].RewardDesc(mySys.reward));
                LetsMessage();
			}

            // Subtract ends the current actor's turn. Every nonzero count drops by one, so the
            // actor's 1 becomes 0 and the next slot in order reaches 1. Example: counts 0, 1, 2, 3
            // become 0, 0, 1, 2. When the last actor finishes, all counts reach 0 and the next
            // call opens a new round.
            if(mySys.BattleMode =="Subtract")
			{
				for(int z = 0; z < 9; z++)
				{
					if(mySys.turn[z] != 0)
					{
						mySys.turn[z]--;
					}
				}
				mySys.BattleMode = "Flow";
			}

			// Flow finds whose turn it is and hands control to that side. currentTurn starts at
			// 100, which matches no slot. If no slot holds 1 because everyone has acted, neither
			// branch below runs, and the mode stays Flow until the next call's round check opens a
			// new round.
			if(mySys.BattleMode =="Flow")
			{
				mySys.currentTurn = 100;
				for(int aa = 0; aa < 9; aa++)
				{
					if (mySys.turn[aa] == 1)
					{
						mySys.currentTurn = aa;
					}
				}
				// Slots 0-3 index myChar directly.
				if(mySys.currentTurn < 4)
				{
					mySys.BattleMode = "Player Control";
					mySys.initialize = 1;
					// 99 marks a poison tick that must run before the action, for the living only.
					// APoison and EPoison then restart the turn at initialize 1.
					if(myChar[mySys.currentTurn].Poison != 0 && myChar[mySys.currentTurn].HP != 0)
					{
						mySys.initialize = 99;
					}
				} 

				// Slots 4-8 are monsters, so currentTurn - 4 is the monster index used all through
				// Enemy Control and EResults. The value 100 fails the upper bound.
				if(mySys.currentTurn > 3 && mySys.currentTurn < 10)
				{
					mySys.BattleMode =  "Enemy Control";
					mySys.initialize = 1;
					if(myMonster[mySys.currentTurn - 4].Poison != 0 && myMonster[mySys.currentTurn - 4].HP != 0)
					{
						mySys.initialize = 99;
					}
				}

				// The win and loss checks run after the turn has been assigned and overwrite the
				// mode, so a finished battle never reaches a control block. On a win every member
				// is healed to MaxHP and all five monsters are reset. Battle Win then waits for
				// the message, and the closing switch turns it into Battle Victory.
				if(myMonster[0].HP == 0 && myMonster[1].HP == 0 && myMonster[2].HP == 0 && myMonster[3].HP == 0 && myMonster[4].HP == 0)
				{
					myTextBox.ResetBox();
					mySys.page = 0;
					for(int ab = 0; ab < 4; ab++)
					{
						myChar[ab].HP = myChar[ab].MaxHP;
					}
					myTextBox.Change("You are victorious!", "All allies' HP is restored to full!");
					for(int ac = 0; ac < 5; ac++)
					{
						myMonster[ac].Reset();
					}
					LetsMessage();
					mySys.BattleMode = "Battle Win";
				}

				// Battle Lose is set when all four members have 0 HP. No block in this method acts
				// on that mode.
				if(myChar[0].HP == 0 && myChar[1].HP == 0 && myChar[2].HP == 0 && myChar[3].HP == 0)
				{
					mySys.BattleMode = "Battle Lose";
				}
			}

			if(mySys.BattleMode =="Enemy Control")
			{
                if(mySys.initialize == 99)
                {
					// The monster loses HP equal to its Poison value. If that kills it, a third
					// line is added to the message. Unlike the party path, the monster's Poison is
					// left as it was.
					myMonster[mySys.currentTurn - 4].LoseHP(myMonster[mySys.currentTurn - 4].Poison);
					if(myMonster[mySys.currentTurn - 4].HP != 0)
					{
						myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " is poisoned.", myMonster[mySys.currentTurn - 4].The + " loses " + Convert.ToString(myMonster[mySys.currentTurn - 4].Poison) + "HP.");
					}
					else
					{
						myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " is poisoned.", myMonster[mySys.currentTurn - 4].The + " loses " + Convert.ToString(myMonster[mySys.currentTurn - 4].Poison) + "HP.",
							myMonster[mySys.currentTurn - 4].The + " dies from the poison.");
					}
					LetsMessage();
					mySys.BattleMode = "EPoison";

                }
                else if (myMonster[mySys.currentTurn - 4].HP != 0)
				{
					// A living monster that is stunned, asleep or charmed does not use its AI.
					// Stun is checked first, then Sleep, then Charm, so a monster with several
					// statuses spends only its stun count this turn.
					if(myMonster[mySys.currentTurn - 4].Stun == 0)
					{
						if(myMonster[mySys.currentTurn - 4].Sleep == 0)
						{
							if(myMonster[mySys.currentTurn - 4].Charm == 0)
							{
								int ai;
                                int totalAItypes;
                                totalAItypes = myMonster[mySys.currentTurn - 4].NumberAI;
								// The AI cycles through the monster's list by round number.
								// Example: NumberAI 3 in round 5 gives (5 - 1) % 3 = 1, the second
								// entry. Round 1 always uses entry 0.
								ai = (mySys.round - 1) % totalAItypes;
								// Initialize 1 builds the attack once per turn. An AIName entry
								// that matches none of the three cases leaves myAttack as Reset
								// left it.
								if(mySys.initialize == 1)
								{
									myAttack.Reset();
									switch (myMonster[mySys.currentTurn - 4].AIName[ai])
									{
										case "Attack":
											// TrueStrength is used as the raw power. Defense,
											// resistance and other cuts are taken off later in
											// EResults.
											myAttack.SetUp("Regular Attack", 2, "Physical", "None", myMonster[mySys.currentTurn - 4].TrueStrength(),0);
											break;
										case "Fireball":
											// Fireball's message in EResults prints a min and max,
											// and only the all-members loop there fills those in.
											myAttack.SetUp("Fireball", 20, "Magical", "Fire", myMonster[mySys.currentTurn - 4].TrueMagic(), 0);
											break;
										case "Wild Attack":
											// The multiplication by 2 happens before the integer
											// division by 3. Example: strength 10 gives 20/3 = 6.
											myAttack.SetUp("Wild Attack", 2, "Physical", "None", myMonster[mySys.currentTurn - 4].TrueStrength() * 2/3, 0);
											break;
                                    }
									// Initialize 2 then decides, in this same call, how the target
									// is found.
									mySys.initialize = 2;
								}
								if(mySys.initialize == 2)
								{
									// posTarget 2 needs one party member. The menu is put into a
									// visual targeting mode over four entries, and its cursor is
									// moved forward past members with 0 HP.
									if(myAttack.posTarget == 2)
									{
										myMenu[mySys.whichmenu].VisualMode(1,0,4);
										while(myChar[myMenu[mySys.whichmenu].current[0]].HP == 0)
										{
											myMenu[mySys.whichmenu].current[0]++;
										}
									}
									// Values 0, 10 and 20 need no pick and go straight to
									// EResults. Setting initialize to 0 keeps this setup from
									// running again on later calls while a pick is pending.
									if(myAttack.posTarget == 0 || myAttack.posTarget == 10 || myAttack.posTarget == 20)
									{
										mySys.BattleMode = "EResults";
									}
									mySys.initialize = 0;
								}
								// While the targeting menu is shown, any real choice (not empty,
								// Cancel, X or Y) takes the cursor position as the target. Cancel
								// sets initialize 1, so the next call rebuilds the attack.
								if(myMenu[mySys.whichmenu].visual == true)
								{
									if(myMenu[mySys.whichmenu].myChoice != "" && myMenu[mySys.whichmenu].myChoice != "Cancel" && myMenu[mySys.whichmenu].myChoice != "X" && myMenu[mySys.whichmenu].myChoice != "Y")
									{
										myAttack.target = myMenu[mySys.whichmenu].current[0];
									}
									if(myMenu[mySys.whichmenu].myChoice == "Cancel")
									{
										mySys.initialize = 1;
									}
								}
								// A target of 100 means none has been picked yet. Any other value
								// moves on to EResults, so for posTarget 2 the step happens on the
								// call where a choice arrives.
								if(myAttack.target != 100)
								{
									mySys.BattleMode = "EResults";
								}
							}
							else
							{
								// A charmed monster skips its AI and strikes the first living
								// monster, which can be itself when it holds the lowest living
								// slot. The target is an index into myMonster, and Charm drops by
								// one for this turn.
								myAttack.SetUp("Charmed Attack", 1, "Physical", "None", myMonster[mySys.currentTurn - 4].TrueStrength(),0);
								myAttack.target = 0;
								while(myMonster[myAttack.target].HP == 0)
								{
									myAttack.target++;
								}
								mySys.BattleMode = "EResults";
								myMonster[mySys.currentTurn - 4].Charm--;
							}
						}
						else
						{
							// Sleep counts down by one for each lost turn. When it reaches 0 the
							// wake-up is shown in the same message. EStatusEffect only waits for
							// the message and then goes to Subtract.
							myMonster[mySys.currentTurn - 4].Sleep--;
							if(myMonster[mySys.currentTurn - 4].Sleep == 0)
							{
								myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " is asleep.", myMonster[mySys.currentTurn - 4].The + " wakes up!");
							}
							else
							{
								myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " is asleep.");
							}
							LetsMessage();
							mySys.BattleMode = "EStatusEffect";
						}
					}
					else
					{
						// Stun works the same way as Sleep: the turn is lost and the count drops
						// by one, so Stun 1 costs exactly one turn.
						myMonster[mySys.currentTurn - 4].Stun--;
						if(myMonster[mySys.currentTurn - 4].Stun == 0)
						{
							myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " is stunned.", myMonster[mySys.currentTurn - 4].The + " recovers!");
						}
						else
						{
							myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " is stunned.");
						}
						LetsMessage();
						mySys.BattleMode = "EStatusEffect";
					}
				}
				else
				{
					// A dead monster's slot passes without a message. This happens to monsters
					// killed after the round's order was set, since those that were dead at round
					// start already hold 0.
					mySys.BattleMode = "Subtract";
				}
			}
			
			if(mySys.BattleMode == "Player Control")
			{
                if (mySys.initialize == 99)
                {
					// The member loses HP equal to Poison. If that kills them, Poison is cleared
					// here, unlike on the monster path. A member killed by the tick falls into the
					// revive branch when the turn restarts.
					myChar[mySys.currentTurn].LoseHP(myChar[mySys.currentTurn].Poison);
					if(myChar[mySys.currentTurn].HP != 0)
					{
						myTextBox.Change(myChar[mySys.currentTurn].name + " is poisoned." , myChar[mySys.currentTurn].name + " loses " + Convert.ToString(myChar[mySys.currentTurn].Poison) + "HP.");
					}
					else
					{
						myTextBox.Change(myChar[mySys.currentTurn].name + " is poisoned.", myChar[mySys.currentTurn].name + " loses " + Convert.ToString(myChar[mySys.currentTurn].Poison) + "HP.", 
							myChar[mySys.currentTurn].name + " is defeated.");
						myChar[mySys.currentTurn].Poison = 0;
					}
					LetsMessage();
					mySys.BattleMode = "APoison";
                }
                else if (myChar[mySys.currentTurn].HP != 0)
				{
					// As for monsters, Stun is checked before Sleep and Sleep before Charm. Only a
					// member with all three at 0 reaches the menus.
					if(myChar[mySys.currentTurn].Stun == 0)
					{
						if(myChar[mySys.currentTurn].Sleep == 0)
						{
							if(myChar[mySys.currentTurn].Charm == 0)
							{
								// initialize selects the menu page. 1 is the top menu, 2 checks MP
								// and sets up targeting for a chosen skill, 3-13 are the skill
								// lists of each group, and 0 means the page is built and the code
								// is waiting for a choice.
								switch(mySys.initialize) //Menu Code, constantly revises options based on character and battle code to prepare import them into a new menu
								{
									case 1:
										myMenu[mySys.whichmenu].Reset();
										myAttack.Reset();
										// The top menu depends on the member slot and level. Each
										// lower level test resets the menu and replaces the list,
										// so the last test that matches wins. Example for slot 0
										// at LV 3: the full list is built, then cut to four, then
										// to three, and finally to Attack and Zombie Skills.
										switch(mySys.currentTurn)
										{
											case 0:
												myMenu[mySys.whichmenu].UpDown("Attack","Werewolf Skills", "Zombie Skills", "Vampire Skills", "Heroine Skills");
												if(myChar[mySys.currentTurn].LV < 10)
												{
													myMenu[mySys.whichmenu].Reset();
													myMenu[mySys.whichmenu].UpDown("Attack","Werewolf Skills", "Zombie Skills", "Vampire Skills");
												}
												if(myChar[mySys.currentTurn].LV < 5)
												{
													myMenu[mySys.whichmenu].Reset();
													myMenu[mySys.whichmenu].UpDown("Attack","Werewolf Skills", "Zombie Skills");
												}
												if(myChar[mySys.currentTurn].LV < 4)
												{
													myMenu[mySys.whichmenu].Reset();
													myMenu[mySys.whichmenu].UpDown("Attack","Zombie Skills");
												}
												break;
											case 1:
												myMenu[mySys.whichmenu].UpDown("Attack", "Ninja Skills", "Pirate Skills");
												if(myChar[mySys.currentTurn].LV < 2)
												{
													myMenu[mySys.whichmenu].Reset();
													myMenu[mySys.whichmenu].UpDown("Attack", "Ninja Skills");
												}
												break;
											case 2:
												myMenu[mySys.whichmenu].UpDown("Attack", "Darkness Skills", "Nightmare Skills");
												if(myChar[mySys.currentTurn].LV < 3)
												{
													myMenu[mySys.whichmenu].Reset();
													myMenu[mySys.whichmenu].UpDown("Attack", "Darkness Skills");
												}
												break;
											case 3:
												myMenu[mySys.whichmenu].UpDown("Attack", "Star Skills", "Guitar Skills", "Song Skills");
												if(myChar[mySys.currentTurn].LV < 7)
												{
													myMenu[mySys.whichmenu].Reset();
													myMenu[mySys.whichmenu].UpDown("Attack", "Star Skills", "Guitar Skills");
												}
												if(myChar[mySys.currentTurn].LV < 2)
												{
													myMenu[mySys.whichmenu].Reset();
													myMenu[mySys.whichmenu].UpDown("Attack", "Star Skills");
												}
												break;
										}
										// MenuDescriptions runs once the list is final. initialize
										// 0 keeps the menu from being rebuilt on every call while
										// the player chooses.
										MenuDescriptions();
										mySys.initialize = 0;
										break;
									case 2:
												// MP is checked only after a skill is chosen, unless
												// the member has Arr! in effect slot 2, which also
												// waives the cost in Results. With too little MP a
												// message is shown and the mode becomes FlowX. FlowX
												// returns to Flow without Subtract, so the member's
												// count is still 1 and the turn starts over.
												if(myAttack.MPCost > myChar[mySys.currentTurn].MP && myChar[mySys.currentTurn].EffectName[2] != "Arr!") //Magic Usage, Targeting
												{
													myTextBox.Change("You don't have enough MP to use that skill.");
													LetsMessage();
													mySys.BattleMode = "FlowX";
												}
												else
												{
													// posTarget 1 picks a monster. The loop counts
													// monsters with a non-empty name and calls
													// VisualMode on each pass with the running count, so
													// the fifth call passes the count of all named
													// monsters. The cursor is moved past monsters with 0
													// HP.
													if(myAttack.posTarget == 1)
													{
														int visoption2 = 0;
														for(int ae = 0; ae < 5; ae++)
														{
															if(myMonster[ae].name != "")
															{
																visoption2++;
															}
															myMenu[mySys.whichmenu].VisualMode(0,visoption2,0);
															while(myMonster[myMenu[mySys.whichmenu].current[0]].HP == 0)
															{
																myMenu[mySys.whichmenu].current[0]++;
															}
														}
													}
													// posTarget 2 picks a party member and skips members
													// with 0 HP, the same way the enemy path does.
													if(myAttack.posTarget == 2)
													{
														myMenu[mySys.whichmenu].VisualMode(1,0,4);
														while(myChar[myMenu[mySys.whichmenu].current[0]].HP == 0)
														{
															myMenu[mySys.whichmenu].current[0]++;
														}
													}
													// 0, 10 and 20 need no pick and go straight to
													// Results.
													if(myAttack.posTarget == 0 || myAttack.posTarget == 10 || myAttack.posTarget == 20)
													{
														mySys.BattleMode = "Results";
													}
													mySys.initialize = 0;
												}
										break;
									// Cases 3 to 13 each list one group's skills. Their level
									// ranges do not overlap, so exactly one UpDown call runs in
									// each case. Example for case 7 at LV 9: only the 8-to-9 range
									// matches, and it lists the first three ninja skills.
									case 3:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 8)
										{
											myMenu[mySys.whichmenu].UpDown("Howl at the Moon");
										}
										if(myChar[mySys.currentTurn].LV >= 8 && myChar[mySys.currentTurn].LV < 16)
										{
											myMenu[mySys.whichmenu].UpDown("Howl at the Moon", "Frothing Bite");
										}
										if(myChar[mySys.currentTurn].LV >= 16)
										{
											myMenu[mySys.whichmenu].UpDown("Howl at the Moon", "Frothing Bite", "Wolf Pack");
										}
										MenuDescriptions();
										mySys.initialize = 0;
										break;
									case 4:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 2)
										{
											myMenu[mySys.whichmenu].UpDown("Braaains");
										}
										if(myChar[mySys.currentTurn].LV >= 2 && myChar[mySys.currentTurn].LV < 12)
										{
											myMenu[mySys.whichmenu].UpDown("Braaains", "Bury Alive");
										}
										if(myChar[mySys.currentTurn].LV >= 12)
										{
											myMenu[mySys.whichmenu].UpDown("Braaains", "Bury Alive", "Mob Mentality");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
									case 5:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 6)
										{
											myMenu[mySys.whichmenu].UpDown("Blood Transfusion");
										}
										if(myChar[mySys.currentTurn].LV >= 6 && myChar[mySys.currentTurn].LV < 14)
										{
											myMenu[mySys.whichmenu].UpDown("Blood Transfusion", "Charm");
										}
										if(myChar[mySys.currentTurn].LV >= 14)
										{
											myMenu[mySys.whichmenu].UpDown("Blood Transfusion", "Charm", "Batter Up");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
									case 6:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 18)
										{
											myMenu[mySys.whichmenu].UpDown("Holy Light");
										}
										if(myChar[mySys.currentTurn].LV >= 18 && myChar[mySys.currentTurn].LV < 20)
										{
											myMenu[mySys.whichmenu].UpDown("Holy Light", "Divine Retribution");
										}
										if(myChar[mySys.currentTurn].LV >= 20)
										{
											myMenu[mySys.whichmenu].UpDown("Holy Light", "Divine Retribution", "Chosen One");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
									case 7:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 4)
										{
											myMenu[mySys.whichmenu].UpDown("Assassinate");
										}
										if(myChar[mySys.currentTurn].LV >= 4 && myChar[mySys.currentTurn].LV < 8)
										{
											myMenu[mySys.whichmenu].UpDown("Assassinate", "Night Breeze");
										}
										if(myChar[mySys.currentTurn].LV >= 8 && myChar[mySys.currentTurn].LV < 10)
										{
											myMenu[mySys.whichmenu].UpDown("Assassinate", "Night Breeze", "Shobo Strike");
										}
										if(myChar[mySys.currentTurn].LV >= 10 && myChar[mySys.currentTurn].LV < 15)
										{
											myMenu[mySys.whichmenu].UpDown("Assassinate", "Night Breeze", "Shobo Strike", "Ninja Stars");
										}
										if(myChar[mySys.currentTurn].LV >= 15)
										{
											myMenu[mySys.whichmenu].UpDown("Assassinate", "Night Breeze", "Shobo Strike", "Ninja Stars", "Penumbral Replication");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
									case 8:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 6)
										{
											myMenu[mySys.whichmenu].UpDown("Walk the Plank");
										}
										if(myChar[mySys.currentTurn].LV >= 6 && myChar[mySys.currentTurn].LV < 13)
										{
											myMenu[mySys.whichmenu].UpDown("Walk the Plank", "Molotov Rum");
										}
										if(myChar[mySys.currentTurn].LV >= 13 && myChar[mySys.currentTurn].LV < 19)
										{
											myMenu[mySys.whichmenu].UpDown("Walk the Plank", "Molotov Rum", "Flintlock Pistol");
										}
										if(myChar[mySys.currentTurn].LV >= 19)
										{
											myMenu[mySys.whichmenu].UpDown("Walk the Plank", "Molotov Rum", "Flintlock Pistol", "Arr!");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
									case 9:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 7)
										{
											myMenu[mySys.whichmenu].UpDown("Extinguish Life");
										}
										if(myChar[mySys.currentTurn].LV >= 7 && myChar[mySys.currentTurn].LV < 11)
										{
											myMenu[mySys.whichmenu].UpDown("Extinguish Life", "Death Chime");
										}
										if(myChar[mySys.currentTurn].LV >= 11 && myChar[mySys.currentTurn].LV < 13)
										{
											myMenu[mySys.whichmenu].UpDown("Extinguish Life", "Death Chime", "Shadow Explosion");
										}
										if(myChar[mySys.currentTurn].LV >= 13 && myChar[mySys.currentTurn].LV < 20)
										{
											myMenu[mySys.whichmenu].UpDown("Extinguish Life", "Death Chime", "Shadow Explosion", "Waves of Darkness");
										}
										if(myChar[mySys.currentTurn].LV >= 20)
										{
											myMenu[mySys.whichmenu].UpDown("Extinguish Life", "Death Chime", "Shadow Explosion", "Waves of Darkness", "Endless Night");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
									case 10:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 5)
										{
											myMenu[mySys.whichmenu].UpDown("Restless Dreams");
										}
										if(myChar[mySys.currentTurn].LV >= 5 && myChar[mySys.currentTurn].LV < 10)
										{
											myMenu[mySys.whichmenu].UpDown("Restless Dreams", "Drowsy");
										}
										if(myChar[mySys.currentTurn].LV >= 10 && myChar[mySys.currentTurn].LV < 17)
										{
											myMenu[mySys.whichmenu].UpDown("Restless Dreams", "Drowsy", "Hopelessness");
										}
										if(myChar[mySys.currentTurn].LV >= 17)
										{
											myMenu[mySys.whichmenu].UpDown("Restless Dreams", "Drowsy", "Hopelessness", "Corruption");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
									case 11:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 5)
										{
											myMenu[mySys.whichmenu].UpDown("Summon Groupie");
										}
										if(myChar[mySys.currentTurn].LV >= 5 && myChar[mySys.currentTurn].LV < 9)
										{
											myMenu[mySys.whichmenu].UpDown("Summon Groupie", "Jam Session");
										}
										if(myChar[mySys.currentTurn].LV >= 9 && myChar[mySys.currentTurn].LV < 19)
										{
											myMenu[mySys.whichmenu].UpDown("Summon Groupie", "Jam Session", "Sign Autograph");
										}
										if(myChar[mySys.currentTurn].LV >= 19)
										{
											myMenu[mySys.whichmenu].UpDown("Summon Groupie", "Jam Session", "Sign Autograph", "Star Presence");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
									case 12:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 3)
										{
											myMenu[mySys.whichmenu].UpDown("Electric Guitar");
										}
										if(myChar[mySys.currentTurn].LV >= 3 && myChar[mySys.currentTurn].LV < 12)
										{
											myMenu[mySys.whichmenu].UpDown("Electric Guitar", "Guitar Smash");
										}
										if(myChar[mySys.currentTurn].LV >= 12 && myChar[mySys.currentTurn].LV < 16)
										{
											myMenu[mySys.whichmenu].UpDown("Electric Guitar", "Guitar Smash", "Windmill");
										}
										if(myChar[mySys.currentTurn].LV >= 16)
										{
											myMenu[mySys.whichmenu].UpDown("Electric Guitar", "Guitar Smash", "Windmill", "Power Chord");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
									case 13:
										myMenu[mySys.whichmenu].Reset();
										if(myChar[mySys.currentTurn].LV < 10)
										{
											myMenu[mySys.whichmenu].UpDown("Boy Band Ditty");
										}
										if(myChar[mySys.currentTurn].LV >= 10 && myChar[mySys.currentTurn].LV < 14)
										{
											myMenu[mySys.whichmenu].UpDown("Boy Band Ditty", "Heavy Metal Anthem");
										}
										if(myChar[mySys.currentTurn].LV >= 14)
										{
											myMenu[mySys.whichmenu].UpDown("Boy Band Ditty", "Heavy Metal Anthem", "Prog Rock Madrigal");
										}
										mySys.initialize = 0;
										MenuDescriptions();
										break;
								}
								// This switch reads the menu's current choice on every call. A
								// group name moves initialize to that group's page, which the next
								// call builds. A skill sets up myAttack and sets initialize 2, so
								// the next call runs the MP and targeting step. Cancel returns to
								// the top menu.
								switch(myMenu[mySys.whichmenu].myChoice) //Character Ability Code, defines ability details based on character and choices
								{
                                    case "Attack":
										// Attack uses TrueStrength as its power. Under reward 5 it
										// is set up again with 10 in place of 1 as the second
										// argument, and Results then reports it as a party-wide
										// attack whenever posTarget is not 1.
										int atkpower = myChar[mySys.currentTurn].TrueStrength();
										myAttack.SetUp("Attack" ,1 ,"Physical", "None", atkpower,0);
										mySys.initialize = 2;
										if(mySys.reward == 5)
										{
											myAttack.SetUp("Attack" , 10 ,"Physical", "None", atkpower,0);
										}
										break;
									case "Werewolf Skills":
										mySys.initialize = 3;
										break;
									case "Zombie Skills":
										mySys.initialize = 4;
										break;
									case "Vampire Skills":
										mySys.initialize = 5;
										break;
									case "Heroine Skills":
										mySys.initialize = 6;
										break;
									case "Ninja Skills":
										mySys.initialize = 7;
										break;
									case "Pirate Skills":
										mySys.initialize = 8;
										break;
									case "Darkness Skills":
										mySys.initialize = 9;
										break;
									case "Nightmare Skills":
										mySys.initialize = 10;
										break;
									case "Star Skills":
										mySys.initialize = 11;
										break;
									case "Guitar Skills":
										mySys.initialize = 12;
										break;
									case "Song Skills":
										mySys.initialize = 13;
										break;
									case "Braaains":
										// Power is TrueStrength times 1.5, rounded down. Example:
										// strength 7 gives 10.5, which is stored as 10.
										int bpower = (int)Math.Floor(myChar[mySys.currentTurn].TrueStrength() * 1.5);
										myAttack.SetUp("Braaains", 1, "Physical", "None", bpower, 1);
										mySys.initialize = 2;
										break;
									case "Bury Alive":
										int bapower = myChar[mySys.currentTurn].TrueMagic();
										myAttack.SetUp("Bury Alive", 1, "Magical", "Earth", bapower, 1);
										mySys.initialize = 2;
										break;
									case "Howl at the Moon":
										myAttack.SetUp("Howl at the Moon", 20, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Blood Transfusion":
										int bpower2 = myChar[mySys.currentTurn].TrueMagic();
										myAttack.SetUp("Blood Transfusion", 1, "Magical", "None", bpower2, 0);
										mySys.initialize = 2;
										break;
									case "Charm":
										myAttack.SetUp("Charm", 1, "None", "None", 0, 2);
										mySys.initialize = 2;
										break;
									case "Frothing Bite":
										int bpower3 = myChar[mySys.currentTurn].TrueStrength();
										myAttack.SetUp("Frothing Bite", 1, "Physical", "None", bpower3, 1);
										mySys.initialize = 2;
										break;
									case "Holy Light":
										// Holy Light, Divine Retribution and Walk the Plank use
										// the same 1.5 scaling on TrueMagic.
										int bpower4 = (int)Math.Floor(myChar[mySys.currentTurn].TrueMagic()*1.5);
										myAttack.SetUp("Holy Light", 1, "Magical", "Light", bpower4, 1);
										mySys.initialize = 2;
										break;
									case "Mob Mentality":
										int bpower5 = myChar[mySys.currentTurn].TrueStrength();
										myAttack.SetUp("Mob Mentality", 10, "Physical", "None", bpower5, 2);
										mySys.initialize = 2;
										break;
									case "Batter Up":
										// Batter Up doubles TrueStrength before defense is taken
										// off. Shadow Explosion does the same with TrueMagic.
										int bpower6 = myChar[mySys.currentTurn].TrueStrength() * 2;
										myAttack.SetUp("Batter Up", 1, "Physical", "None", bpower6, 1);
										mySys.initialize = 2;
										break;
									case "Wolf Pack":
										int bpower7 = myChar[mySys.currentTurn].TrueStrength();
										myAttack.SetUp("Wolf Pack", 10, "Physical", "None", bpower7, 3);
										mySys.initialize = 2;
										break;
									case "Divine Retribution":
										int bpower8 = (int)Math.Floor(myChar[mySys.currentTurn].TrueMagic()*1.5);
										myAttack.SetUp("Divine Retribution", 10, "Magical", "Light", bpower8, 3);
										mySys.initialize = 2;
										break;
									case "Chosen One":
										// Skills with power 0 and type None deal no damage in
										// Results, because no type case matches and the damage
										// entry stays 0. Their effect is set in the effects switch
										// there.
										myAttack.SetUp("Chosen One", 0, "None", "None", 0, 4);
										mySys.initialize = 2;
										break;
									case "Assassinate":
										int bpower9 = myChar[mySys.currentTurn].TrueStrength();
										myAttack.SetUp("Assassinate", 1, "Physical", "None", bpower9, 1);
										mySys.initialize = 2;
										break;
									case "Walk the Plank":
										int bpower10 = (int)Math.Floor(myChar[mySys.currentTurn].TrueMagic()*1.5);
										myAttack.SetUp("Walk the Plank", 1, "Magical", "Water", bpower10, 1);
										mySys.initialize = 2;
										break;
									case "Night Breeze":
										myAttack.SetUp("Night Breeze", 20, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Molotov Rum":
										int bpower11 = myChar[mySys.currentTurn].TrueMagic();
										myAttack.SetUp("Molotov Rum", 10, "Magical", "Fire", bpower11, 2);
										mySys.initialize = 2;
										break;
									case "Shobo Strike":
										int bpower12 = myChar[mySys.currentTurn].TrueStrength();
										myAttack.SetUp("Shobo Strike", 1, "Physical", "None", bpower12, 1);
										mySys.initialize = 2;
										break;	
									case "Ninja Stars":
										int bpower13 = myChar[mySys.currentTurn].TrueStrength();
										myAttack.SetUp("Ninja Stars", 10, "Physical", "None", bpower13, 2);
										mySys.initialize = 2;
										break;
									case "Flintlock Pistol":
										int bpower14 = myChar[mySys.currentTurn].TrueStrength();
										// Ignore Defense skips the defense subtraction in Results,
										// so only resistance, the user's bonuses, the curse and
										// the floor at 0 apply.
										myAttack.SetUp("Flintlock Pistol", 1, "Ignore Defense", "None", bpower14, 1);
										mySys.initialize = 2;
										break;
									case "Penumbral Replication":
										myAttack.SetUp("Penumbral Replication", 0, "None", "None", 0, 2);
										mySys.initialize = 2;
										break;
									case "Arr!":
										myAttack.SetUp("Arr!", 0, "None", "None", 0, 0);
										mySys.initialize = 2;
										break;
									case "Extinguish Life":
										int bpower16 = myChar[mySys.currentTurn].TrueMagic();
										myAttack.SetUp("Extinguish Life", 1, "Magical", "Dark", bpower16, 2);
										mySys.initialize = 2;
										break;
									case "Restless Dreams":
										myAttack.SetUp("Restless Dreams", 1, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Drowsy":
										myAttack.SetUp("Drowsy", 10, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Death Chime":
										int bpower19 = myChar[mySys.currentTurn].TrueMagic();
										myAttack.SetUp("Death Chime", 1, "Magical", "Dark", bpower19, 1);
										mySys.initialize = 2;
										break;
									case "Hopelessness":
										myAttack.SetUp("Hopelessness", 1, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Shadow Explosion":
										int bpower21 = myChar[mySys.currentTurn].TrueMagic() * 2;
										myAttack.SetUp("Shadow Explosion", 10, "Magical", "Dark", bpower21, 1);
										mySys.initialize = 2;
										break;
									case "Waves of Darkness":
										int bpower22 = myChar[mySys.currentTurn].TrueMagic();
										myAttack.SetUp("Waves of Darkness", 10, "Magical", "Dark", bpower22, 4);
										mySys.initialize = 2;
										break;
									case "Corruption":
										myAttack.SetUp("Corruption", 1, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Endless Night":
										int bpower24 = myChar[mySys.currentTurn].TrueMagic();
										// The power is copied into mySys.endlessnight by the
										// effects switch in Results. The Round Start step then
										// replays it as End Night at the start of each later
										// round.
										myAttack.SetUp("Endless Night", 0, "Magical", "Dark", bpower24, 6);
										mySys.initialize = 2;
										break;
									case "Summon Groupie":
										myAttack.SetUp("Summon Groupie", 0, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Electric Guitar":
										int bpower25 = myChar[mySys.currentTurn].TrueMagic();
										myAttack.SetUp("Electric Guitar", 1, "Magical", "Elec", bpower25, 1);
										mySys.initialize = 2;
										break;
									case "Guitar Smash":
										int bpower26 = myChar[mySys.currentTurn].TrueStrength();
										myAttack.SetUp("Guitar Smash", 1, "Physical", "Fire", bpower26, 1);
										mySys.initialize = 2;
										break;
									case "Jam Session":
										// While a Jam Session is running on this member (slot 3
										// holds the name and its counter is above 0), the skill is
										// refused with a message and the mode goes to FlowX, which
										// restarts the same member's turn.
										if(myChar[mySys.currentTurn].EffectName[3] == "Jam Session" && myChar[mySys.currentTurn].EffectPower[3] > 0)
										{
											myTextBox.Change("You can only use Jam Session once per round.");
											LetsMessage();
											mySys.BattleMode = "FlowX";
										}
										myAttack.SetUp("Jam Session", 0, "None", "None", 0, 2);
										mySys.initialize = 2;
										break;
							
									case "Boy Band Ditty":
										myAttack.SetUp("Boy Band Ditty", 20, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Sign Autograph":
										myAttack.SetUp("Sign Autograph", 2, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Heavy Metal Anthem":
										myAttack.SetUp("Heavy Metal Anthem", 20, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Windmill":
										int bpower31 = myChar[mySys.currentTurn].TrueMagic();
										myAttack.SetUp("Windmill", 10, "Magical", "Elec", bpower31, 2);
										mySys.initialize = 2;
										break;
									case "Prog Rock Madrigal":
										myAttack.SetUp("Prog Rock Madrigal", 20, "None", "None", 0, 1);
										mySys.initialize = 2;
										break;
									case "Power Chord":
										myAttack.SetUp("Power Chord", 0, "None", "None", 0, 0);
										mySys.initialize = 2;
										break;
									case "Star Presence":
										myAttack.SetUp("Star Presence", 20, "None", "None", 0, 3);
										mySys.initialize = 2;
										break;
									case "Cancel":
										mySys.initialize = 1;
										break;
								}
								// This is the same pick handling as on the enemy path: a real
								// choice from the targeting menu sets the target, and Cancel
								// returns to the top menu.
								if(myMenu[mySys.whichmenu].visual == true)
								{
									if(myMenu[mySys.whichmenu].myChoice != "" && myMenu[mySys.whichmenu].myChoice != "Cancel" && myMenu[mySys.whichmenu].myChoice != "X" && myMenu[mySys.whichmenu].myChoice != "Y")
									{
										myAttack.target = myMenu[mySys.whichmenu].current[0]; //player targets
									}
									if(myMenu[mySys.whichmenu].myChoice == "Cancel")
									{
										mySys.initialize = 1;
									}
								}
								// target stays 100 until a pick is made, so the turn stays in
								// Player Control across calls until then.
								if(myAttack.target != 100)
								{
									mySys.BattleMode = "Results";
								}
							} 
						}
						else
						{
							// Sleep and Stun on members behave as they do for monsters, ending in
							// AStatusEffect, which goes to Subtract after the message.
							myChar[mySys.currentTurn].Sleep--;
							if(myChar[mySys.currentTurn].Sleep == 0)
							{
								myTextBox.Change(myChar[mySys.currentTurn].name + " is asleep.", myChar[mySys.currentTurn].name + " wakes up!");
							}
							else
							{
								myTextBox.Change(myChar[mySys.currentTurn].name + " is asleep.");
							}
							LetsMessage();
							mySys.BattleMode = "AStatusEffect";
						}
					}
					else
					{
						myChar[mySys.currentTurn].Stun--;
						if(myChar[mySys.currentTurn].Stun == 0)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " is stunned.", myChar[mySys.currentTurn].name + " recovers!");
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " is stunned.");
						}
						LetsMessage();
						mySys.BattleMode = "AStatusEffect";
					}
				}
				else if(mySys.extraLives != 0)
				{
					if(mySys.initialize == 1)
					{
						myMenu[mySys.whichmenu].Reset();
						myAttack.Reset();
						myMenu[mySys.whichmenu].UpDown("Revive", "Don't Revive");
						MenuDescriptions();
						mySys.initialize = 0;
					}
					switch(myMenu[mySys.whichmenu].myChoice)
					{
						case "Revive":
							// Revive spends one life and brings the member back to full HP, with
							// every stat multiplier at 1.0 and every status and effect slot
							// cleared. Revival then returns to Player Control with initialize 1,
							// so the revived member acts in this same turn.
							mySys.extraLives--;
							myChar[mySys.currentTurn].HP = myChar[mySys.currentTurn].MaxHP;
							myChar[mySys.currentTurn].StrKaja = 1.0;
							myChar[mySys.currentTurn].MagKaja = 1.0;
							myChar[mySys.currentTurn].AgiKaja = 1.0;
							myChar[mySys.currentTurn].DefKaja = 1.0;
							myChar[mySys.currentTurn].MDefKaja = 1.0;
							myChar[mySys.currentTurn].Poison = 0;
							myChar[mySys.currentTurn].Sleep = 0;
							myChar[mySys.currentTurn].Stun = 0;
							myChar[mySys.currentTurn].Charm = 0;
							myChar[mySys.currentTurn].Curse = 0;
							for(int ah = 0 ; ah < 4 ; ah++)
							{
								myChar[mySys.currentTurn].EffectName[ah] = "";
								myChar[mySys.currentTurn].EffectPower[ah] = 0;
							}
							myTextBox.Change(myChar[mySys.currentTurn].name + " is revived!",myChar[mySys.currentTurn].name + "'s status returns to normal.");
							LetsMessage();
							mySys.BattleMode = "Revival";
							break;
						case "Don't Revive":
							// Declining, or having no lives left, passes the turn without a
							// message.
							mySys.BattleMode = "Subtract";
							break;
					}
				}
				else
				{
					mySys.BattleMode = "Subtract";
				}
			}

			// EResults applies a monster's action. For the all-members attack the damage array is
			// indexed by party slot; single targets use entry 0. min starts at 100000 and max at
			// 0, so the first hit sets both.
			if(mySys.BattleMode == "EResults") //Monster Stats
			{
				int[] eresultsDamage = new int[4];
				for(int aj = 0 ; aj < 4 ; aj++)
				{
					eresultsDamage[aj] = 0;
				}
				int eresultsMin = 100000;
				int eresultsMax = 0;
				int eresultsDeaths = 0;
				// posTarget 1 damages a monster: power minus its TrueDef, floored at 0, with no
				// type, element or curse steps. The Charmed Attack message reads the result from
				// entry 0.
				if(myAttack.posTarget == 1)
				{
					eresultsDamage[0] = myAttack.power - myMonster[myAttack.target].TrueDef();
					if(eresultsDamage[0] < 0)
					{
						eresultsDamage[0] = 0;
					}
					myMonster[myAttack.target].LoseHP(eresultsDamage[0]);
				}
				// posTarget 2 hits the one member picked in Enemy Control. posTarget 20 hits every
				// living member in slot order.
				if(myAttack.posTarget == 2 || myAttack.posTarget == 20)
				{
					bool eresultsCycle = false;
					int eresultsStart = 0;
					eresultsDeaths = 0;
					eresultsMin = 100000;
					eresultsMax = 0;
					// For the all-members attack, leading members with 0 HP are skipped, so the
					// first hit lands on the first living one.
					if(myAttack.posTarget == 20)
					{
						for( ; myChar[eresultsStart].HP == 0 && eresultsStart < 4;eresultsStart++)
						{
						}
						myAttack.target = eresultsStart;
					}
					while(!eresultsCycle)
					{
						// Damage is built in a fixed order. First power minus the matching defense
						// (Physical uses TrueDef, Magical uses TrueMDef, Ignore Defense uses
						// none). Then it is multiplied by the element resistance and rounded down,
						// times 1.5 if the target is cursed, minus the target's TrueMagic if it
						// has a groupie, and finally floored at 0. Example: power 20 against
						// TrueMDef 5 with FireRes 1.5 gives 15 × 1.5 = 22, or 33 with a curse.
						switch(myAttack.type)
						{
							case "Physical":
								eresultsDamage[eresultsStart] = myAttack.power - myChar[myAttack.target].TrueDef();
								break;
							case "Magical":
								eresultsDamage[eresultsStart] = myAttack.power - myChar[myAttack.target].TrueMDef();
								break;
							case "Ignore Defense":
								eresultsDamage[eresultsStart] = myAttack.power;
								break;
						}
						switch(myAttack.element)
						{
							case "Fire":
								eresultsDamage[eresultsStart] = (int)Math.Floor(eresultsDamage[eresultsStart] * myChar[myAttack.target].FireRes);
								break;
							case "Water":
								eresultsDamage[eresultsStart] = (int)Math.Floor(eresultsDamage[eresultsStart] * myChar[myAttack.target].WaterRes);
								break;
							case "Elec":
								eresultsDamage[eresultsStart] = (int)Math.Floor(eresultsDamage[eresultsStart] * myChar[myAttack.target].ElecRes);
								break;
							case "Earth":
								eresultsDamage[eresultsStart] = (int)Math.Floor(eresultsDamage[eresultsStart] * myChar[myAttack.target].EarthRes);
								break;
							case "Light":
								eresultsDamage[eresultsStart] = (int)Math.Floor(eresultsDamage[eresultsStart] * myChar[myAttack.target].LightRes);
								break;
							case "Dark":
								eresultsDamage[eresultsStart] = (int)Math.Floor(eresultsDamage[eresultsStart] * myChar[myAttack.target].DarkRes);
								break;
						}
						if(myChar[myAttack.target].Curse != 0)
						{
							eresultsDamage[eresultsStart] = (int)Math.Floor(eresultsDamage[eresultsStart] * 1.5);
							// Curse 2 marks that the curse was used on this hit. For a
							// single-member hit the message step below clears it, so there the
							// curse covers exactly one hit.
							myChar[myAttack.target].Curse = 2;
						}
						if(myChar[myAttack.target].EffectName[1] == "Summon Groupie")
						{
							eresultsDamage[eresultsStart] = eresultsDamage[eresultsStart] - myChar[myAttack.target].TrueMagic();
						}
						if(eresultsDamage[eresultsStart] < 0)
						{
							eresultsDamage[eresultsStart] = 0;
						}
						myChar[myAttack.target].LoseHP(eresultsDamage[eresultsStart]);
						// Sleep 100 marks a sleeper who was hit for damage. The message step turns
						// that mark into a wake-up and sets Sleep to 0.
						if(eresultsDamage[eresultsStart] > 0 && myChar[myAttack.target].Sleep != 0)
						{
							myChar[myAttack.target].Sleep = 100;
						}
						if(myAttack.posTarget == 2)
						{
							eresultsCycle = true;
						}
						else if(myAttack.posTarget == 20)
						{
							// deaths counts only members brought to 0 by this hit, since members
							// already at 0 were skipped.
							if(myChar[eresultsStart].HP == 0)
							{
								eresultsDeaths++;
							}
							if(eresultsDamage[eresultsStart] < eresultsMin)
							{
								eresultsMin = eresultsDamage[eresultsStart];
							}
							if(eresultsDamage[eresultsStart] > eresultsMax)
							{
								eresultsMax = eresultsDamage[eresultsStart];
							}
							// The next living member is found by scanning slots up to 2 and then
							// checking slot 3 on its own; reaching 4 ends the loop. Example: with
							// members 1 and 2 at 0 HP, the scan goes from slot 0 to slot 3, hits
							// it, and then stops at 4.
							eresultsStart++;
							if(eresultsStart < 3)
							{
								for( ; myChar[eresultsStart].HP == 0 && eresultsStart < 3;eresultsStart++)
								{
								}
							}
							if(eresultsStart == 3 && myChar[3].HP == 0)
							{
								eresultsStart++;
							}
							myAttack.target = eresultsStart;
							if(eresultsStart >= 4)
							{
								eresultsCycle = true;
							}
						}   
					}
				}
				// EResultsX waits for the message to finish. The closing switch then passes the
				// turn with Subtract.
				mySys.BattleMode = "EResultsX";
				mySys.page = 0;
				string eresultsDead = "";
				string eresultsSummon = "";
				if(myAttack.posTarget == 1 && myMonster[myAttack.target].HP == 0)
				{
					eresultsDead = myMonster[myAttack.target].The + " is defeated.";
				}
				// For a single-member hit the last matching line wins: a defeat overrides a
				// wake-up, and the curse notice shows only if the member survived. Only slot 3 is
				// offered Star Skills, so a groupie can only sit on slot 3, and that is where it
				// is cleared.
				if(myAttack.posTarget == 2)
				{
					if(myChar[myAttack.target].EffectName[1] == "Summon Groupie")
					{
						myChar[3].EffectName[1] = "";
						eresultsSummon = "Sleet's groupie sacrificed herself to protect Sleet!";
					}
					if(myChar[myAttack.target].Sleep == 100)
					{
						myChar[myAttack.target].Sleep = 0;
						eresultsDead = myChar[myAttack.target].name + " wakes up.";
					}
					if(myChar[myAttack.target].HP == 0)
					{
						eresultsDead = myChar[myAttack.target].name + " is defeated.";
					}
					else
					{
						if(myChar[myAttack.target].Curse == 2)
						{
							eresultsDead = myChar[myAttack.target].name + " is no longer vulnerable.";
							myChar[myAttack.target].Curse = 0;
						}
					}

				}
				// For the party-wide attack the groupie, if any, is used up whoever took damage,
				// and the wake-up and defeat counts are merged into one line.
				if(myAttack.posTarget == 20)
				{
					if(myChar[3].EffectName[1] == "Summon Groupie")
					{
						myChar[3].EffectName[1] = "";
						eresultsSummon = "Sleet's groupie sacrificed herself to protect Sleet!";
					}
					for(int ar = 0; ar < 5; ar++)
					{
						if(myChar[ar].Sleep == 100)
						{
							myChar[ar].Sleep = 0;
							eresultsDead = "The attack wakes your party!";
						}
					}
					if(eresultsDeaths == 1)
					{
						if(eresultsDead != "")
						{
							eresultsDead = "The attack wakes your party. One ally is defeated.";
						}
						else
						{
							eresultsDead = "One ally is defeated.";
						}
					}
					if(eresultsDeaths > 1)
					{
						if(eresultsDead != "")
						{
							eresultsDead = "The attack wakes your party. " + Convert.ToString(eresultsDeaths) + " allies are defeated.";
						}
						else
						{
							eresultsDead = Convert.ToString(eresultsDeaths) + " allies are defeated.";
						}
					}
				}
				// The text depends on the attack name, and the groupie line, when there is one, is
				// put first. Fireball prints one number when every member took the same damage and
				// a min-max range otherwise.
				switch(myAttack.name)
				{ 
					case "Regular Attack":
						if(eresultsSummon != "")
						{
							myTextBox.Change(eresultsSummon,myMonster[mySys.currentTurn - 4].The + " attacks " + myChar[myAttack.target].name + " for " + Convert.ToString(eresultsDamage[0]) + "HP of damage.",
								eresultsDead);
						}
						else
						{
							myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " attacks " + myChar[myAttack.target].name + " for " + Convert.ToString(eresultsDamage[0]) + "HP of damage.",
								eresultsDead);
						}
						break;
					case "Wild Attack":
						if(eresultsSummon != "")
						{
							myTextBox.Change(eresultsSummon,myMonster[mySys.currentTurn - 4].The + " attacks " + myChar[myAttack.target].name + " with incredible power for " + Convert.ToString(eresultsDamage[0]) + "HP of damage.",
								eresultsDead);
						}
						else
						{
							myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " attacks " + myChar[myAttack.target].name + " with incredible power for " + Convert.ToString(eresultsDamage[0]) + "HP of damage.", eresultsDead);
						}
						break;
					case "Charmed Attack":
						myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " turns on the other enemies!", myMonster[mySys.currentTurn - 4].The + " attacks " + myMonster[myAttack.target].name + " for " + Convert.ToString(eresultsDamage[0]) + "HP of damage.",
							myMonster[mySys.currentTurn - 4].The + " is no longer charmed.",eresultsDead);
						break;
					case "Fireball":
						if(eresultsMax == eresultsMin)
						{
							if(eresultsSummon != "")
							{
								myTextBox.Change(eresultsSummon,myMonster[mySys.currentTurn - 4].The + " casts Fireball.  A giant ball of fire engulfs your party.","The fireball deals " + eresultsMin + "HP of damage to your party." ,
									eresultsDead);
							}
							else
							{
								myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " casts Fireball.  A giant ball of fire engulfs your party.","The fireball deals " + eresultsMin + "HP of damage to your party." ,
									eresultsDead);
							}
						}
						else
						{
							if(eresultsSummon != "")
							{
								myTextBox.Change(eresultsSummon,myMonster[mySys.currentTurn - 4].The + " casts Fireball.  A giant ball of fire engulfs your party.","The fireball deals " + eresultsMin + "-" + eresultsMax + "HP of damage to your party." ,
									eresultsDead);
							}
							else
							{
								myTextBox.Change(myMonster[mySys.currentTurn - 4].The + " casts Fireball.  A giant ball of fire engulfs your party.","The fireball deals " + eresultsMin + "-" + eresultsMax + "HP of damage to your party." ,
									eresultsDead);
							}
						}
						break;
				}
				LetsMessage();
			}

			// Results applies a party member's action, or the End Night strike at round start.
			// Power is adjusted first. Damage is then applied for the single-monster or
			// all-monsters case, then the side effects run, and the message is built last.
			if(mySys.BattleMode == "Results") //Player Stats
			{
				int[] resultsDamage = new int[5];
				for(int at = 0 ; at < 5 ; at++)
				{
					resultsDamage[at] = 0;
				}
				int min = 100000;
				int max = 0;
				int deaths = 0;

				switch(myAttack.name)
				{
					case "Assassinate":
						// Assassinate adds the speed gap to its power when the user is faster.
						// Example: TrueAgi 30 against 18 adds 12.
						if(myChar[mySys.currentTurn].TrueAgi() > myMonster[myAttack.target].TrueAgi())
						{
							myAttack.power = myAttack.power + (myChar[mySys.currentTurn].TrueAgi() - myMonster[myAttack.target].TrueAgi());
						}
						break;
					case "Death Chime":
						// Death Chime gets 1.5 times power, rounded down, when no monster other
						// than the target has HP left.
						bool resultsAllSleeping = true;
						for(int ay = 0; ay < 5; ay++)
						{
							if(ay != myAttack.target && myMonster[ay].HP != 0)
							{
								resultsAllSleeping = false;
							}
						}
						if(resultsAllSleeping == true)
						{
							myAttack.power = (int)Math.Floor(myAttack.power * 1.5);
						}
						break;
				}

				// An active Penumbral Replication multiplies power by 2.5, rounded down, before
				// any target is hit. Example: power 12 becomes 30. It is used up below only by an
				// attack with nonzero power, so skills with power 0 leave it in place.
				if(myChar[mySys.currentTurn].EffectName[1] == "Penumbral Replication")
				{
					myAttack.power = (int)Math.Floor(myAttack.power * 2.5);
				}
				if(myAttack.posTarget == 1 || myAttack.posTarget == 10)
				{
					bool cycleEnd = false;
					int startPosition = 0;
					deaths = 0;
					min = 100000;
					max = 0;
					// The all-monsters case skips leading dead monsters, as EResults does for
					// members.
					if(myAttack.posTarget == 10)
					{
						for( ; myMonster[startPosition].HP == 0 && startPosition < 5;startPosition++)
						{
						}
						myAttack.target = startPosition;
					}
					while(!cycleEnd)
					{
						// The damage order matches EResults with monsters as targets, except that
						// there is no groupie step and the user's bonuses apply inside the element
						// step. Elec is raised by the Power Chord bonus, Light is doubled under
						// Chosen One, and Dark is doubled under reward 2. Example: a Power Chord
						// bonus of 0.5 turns 20 Elec damage into 30.
						switch(myAttack.type)
						{
							case "Physical":
								resultsDamage[startPosition] = myAttack.power - myMonster[myAttack.target].TrueDef();
								break;
							case "Magical":
								resultsDamage[startPosition] = myAttack.power - myMonster[myAttack.target].TrueMDef();
								break;
							case "Ignore Defense":
								resultsDamage[startPosition] = myAttack.power;
								break;
						}
						switch(myAttack.element)
						{
							case "Fire":
								resultsDamage[startPosition] = (int)Math.Floor(resultsDamage[startPosition] * myMonster[myAttack.target].FireRes);
								break;
							case "Water":
								resultsDamage[startPosition] = (int)Math.Floor(resultsDamage[startPosition] * myMonster[myAttack.target].WaterRes);
								break;
							case "Elec":
								resultsDamage[startPosition] = (int)Math.Floor(resultsDamage[startPosition] * myMonster[myAttack.target].ElecRes);
								if(myChar[mySys.currentTurn].EffectName[2] == "Power Chord")
								{
									// EffectPower[2] is capped at 1 by the Power Chord effect
									// below, so this factor is at most 2.
									resultsDamage[startPosition] = (int)Math.Floor(resultsDamage[startPosition] * (1 + myChar[mySys.currentTurn].EffectPower[2]));
								}
								break;
							case "Earth":
								resultsDamage[startPosition] = (int)Math.Floor(resultsDamage[startPosition] * myMonster[myAttack.target].EarthRes);
								break;
							case "Light":
								resultsDamage[startPosition] = (int)Math.Floor(resultsDamage[startPosition] * myMonster[myAttack.target].LightRes);
								if(myChar[mySys.currentTurn].EffectName[1] == "Chosen One")
								{
									resultsDamage[startPosition] = (int)Math.Floor((double)(resultsDamage[startPosition] * 2));
								}
								break;
							case "Dark":
								resultsDamage[startPosition] = (int)Math.Floor(resultsDamage[startPosition] * myMonster[myAttack.target].DarkRes);
								if(mySys.reward == 2)
								{
									resultsDamage[startPosition] = (resultsDamage[startPosition] * 2);
								}
								break;
						}
						if(myMonster[myAttack.target].Curse != 0)
						{
							resultsDamage[startPosition] = (int)Math.Floor(resultsDamage[startPosition] * 1.5);
							myMonster[myAttack.target].Curse = 2;
						}
						if(resultsDamage[startPosition] < 0)
						{
							resultsDamage[startPosition] = 0;
						}
						myMonster[myAttack.target].LoseHP(resultsDamage[startPosition]);
						if(resultsDamage[startPosition] > 0 && myMonster[myAttack.target].Sleep != 0)
						{
							myMonster[myAttack.target].Sleep = 100;
						}
						if(myAttack.posTarget == 1)
						{
							cycleEnd = true;
						}
						else if(myAttack.posTarget == 10)
						{
							// deaths counts monsters killed by this hit. min and max give the
							// range shown in party-wide messages.
							if(myMonster[startPosition].HP == 0)
							{
								deaths++;
							}
							if(resultsDamage[startPosition] < min)
							{
								min = resultsDamage[startPosition];
							}
							if(resultsDamage[startPosition] > max)
							{
								max = resultsDamage[startPosition];
							}
							// Slots up to 3 are scanned, slot 4 is checked on its own, and
							// reaching 5 ends the loop. Damage stays at each monster's own index,
							// which Wolf Pack reads below.
							startPosition++;
							if(startPosition < 4)
							{
								for( ; myMonster[startPosition].HP == 0 && startPosition < 4;startPosition++)
								{
								}
							}
							if(startPosition == 4 && myMonster[4].HP == 0)
							{
								startPosition++;
							}
							myAttack.target = startPosition;
							if(startPosition >= 5)
							{
								cycleEnd = true;
							}
						}   
					}
				}
				if(myChar[mySys.currentTurn].EffectName[1] == "Penumbral Replication" && myAttack.power != 0)
				{
					myChar[mySys.currentTurn].EffectName[1] = "";
				}
				// The MP cost is taken only now that the action has resolved.
				if(myChar[mySys.currentTurn].EffectName[2] != "Arr!")
				{
					myChar[mySys.currentTurn].LoseMP(myAttack.MPCost);
				}

				// Buffs raise a stat multiplier to 1.25 only when it is lower, and debuffs lower
				// it to 0.75 only when it is higher. Repeats therefore do not stack, and a
				// stronger value already in place is kept.
				switch(myAttack.name) //Other Stuff Caused By Attack
				{
					case "Braaains":
						if(myChar[mySys.currentTurn].MagKaja < 1.25)
						{
							myChar[mySys.currentTurn].MagKaja = 1.25;
						}
						break;
					case "Shadow Explosion":
						// Shadow Explosion empties the user's MP after its normal cost has been
						// taken.
						myChar[mySys.currentTurn].MP = 0;
						break;
					case "Howl at the Moon":
						for(int bb = 0; bb < 4; bb++)
						{
							if(myChar[bb].StrKaja < 1.25)
							{
								myChar[bb].StrKaja = 1.25;
							}
							if(myChar[bb].DefKaja < 1.25)
							{
								myChar[bb].DefKaja = 1.25;
							}
						}
						break;
					case "Night Breeze":
						for(int bc = 0; bc < 4; bc++)
						{
							if(myChar[bc].AgiKaja < 1.25)
							{
								myChar[bc].AgiKaja = 1.25;
							}
						}
						break;
					case "Boy Band Ditty":
						for(int bd = 0; bd < 4; bd++)
						{
							if(myChar[bd].AgiKaja < 1.25)
							{
								myChar[bd].AgiKaja = 1.25;
							}
						}
						break;
					case "Heavy Metal Anthem":
						for(int be = 0; be < 4; be++)
						{
							if(myChar[be].StrKaja < 1.25)
							{
								myChar[be].StrKaja = 1.25;
							}
							if(myChar[be].DefKaja < 1.25)
							{
								myChar[be].DefKaja = 1.25;
							}
						}
						break;
					case "Prog Rock Madrigal":
						for(int bf = 0; bf < 4; bf++)
						{
							if(myChar[bf].MagKaja < 1.25)
							{
								myChar[bf].MagKaja = 1.25;
							}
							if(myChar[bf].MDefKaja < 1.25)
							{
								myChar[bf].MDefKaja = 1.25;
							}
						}
						break;
					case "Extinguish Life":
						// Curse 1 makes the monster's next hit from a member take 1.5 times
						// damage. That hit marks the curse as 2, and the single-target message
						// then clears it.
						myMonster[myAttack.target].Curse = 1;
						break;
					case "Hopelessness":
						if(myMonster[myAttack.target].StrKaja > 0.75)
						{
							myMonster[myAttack.target].StrKaja = 0.75;
						}
						if(myMonster[myAttack.target].MagKaja > 0.75)
						{
							myMonster[myAttack.target].MagKaja = 0.75;
						}
						if(myMonster[myAttack.target].AgiKaja > 0.75)
						{
							myMonster[myAttack.target].AgiKaja = 0.75;
						}
						if(myMonster[myAttack.target].DefKaja > 0.75)
						{
							myMonster[myAttack.target].DefKaja = 0.75;
						}
						if(myMonster[myAttack.target].MDefKaja > 0.75)
						{
							myMonster[myAttack.target].MDefKaja = 0.75;
						}
						break;
					case "Drowsy":
						for(int bg = 0; bg < 5; bg++)
						{
							if(myMonster[bg].AgiKaja > 0.75)
							{
								myMonster[bg].AgiKaja = 0.75;
							}
						}
						break;
					case "Blood Transfusion":
						// This restores half of MaxMP, rounded down by integer division before
						// Math.Floor sees it. Example: MaxMP 45 restores 22.
						myChar[mySys.currentTurn].GainMP((int)Math.Floor((double)(myChar[mySys.currentTurn].MaxMP / 2)));
						break;
					case "Charm":
						// For Charm, Stun, Sleep and Poison, a resistance value of 0 blocks the
						// status and any other value lets it land. Charm and Stun are set to 1 and
						// Sleep to 2.
						if(myMonster[myAttack.target].CharmRes != 0)
						{
							myMonster[myAttack.target].Charm = 1;
						}
						break;
					case "Shobo Strike":
						if(myMonster[myAttack.target].StunRes != 0)
						{
							myMonster[myAttack.target].Stun = 1;
						}
						break;
					case "Restless Dreams":
						if(myMonster[myAttack.target].SleepRes != 0)
						{
							myMonster[myAttack.target].Sleep = 2;
						}
						break;
					case "Frothing Bite":
						if(myMonster[myAttack.target].PoisonRes != 0)
						{
							// The poison strength becomes the damage just dealt when that is
							// larger than the current poison, so a weaker bite never lowers it.
							// Example: 14 damage on a monster with Poison 9 sets Poison to 14.
							if(resultsDamage[0] > myMonster[myAttack.target].Poison)
							{
								myMonster[myAttack.target].Poison = resultsDamage[0];
							}
						}
						break;
					case "Wolf Pack":
						// Wolf Pack reads each monster's damage from that monster's own index and
						// poisons only monsters still alive.
						for(int bh = 0; bh < 5; bh++)
						{
							if(myMonster[bh].PoisonRes != 0 && myMonster[bh].HP != 0)
							{
								if(resultsDamage[bh] > myMonster[bh].Poison)
								{
									myMonster[bh].Poison = resultsDamage[bh];
								}
							}
						}
						break;
					case "Penumbral Replication":
						myChar[mySys.currentTurn].EffectName[1] = "Penumbral Replication";
						break;
					case "Arr!":
						myChar[mySys.currentTurn].EffectName[2] = "Arr!";
						break;
					case "Corruption":
						// Corruption raises a dark resistance below 1.0 to 1.0, and sets anything
						// else to 2.0. Example: 0.5 becomes 1.0, and a second cast takes it to
						// 2.0.
						if(myMonster[myAttack.target].DarkRes < 1.0)
						{
							myMonster[myAttack.target].DarkRes = 1.0;
						}
						else
						{
							myMonster[myAttack.target].DarkRes = 2.0;
						}
						break;
					case "Endless Night":
						// The stored power already includes any Penumbral Replication bonus
						// applied above.
						mySys.endlessnight = myAttack.power;
						break;
					case "Summon Groupie":
						myChar[mySys.currentTurn].EffectName[1] = "Summon Groupie";
						break;
					case "Sign Autograph":
						myChar[myAttack.target].EffectName[0] = "Fan";
						break;
					case "Star Presence":
						for(int bi = 0; bi < 4; bi++)
						{
							myChar[bi].EffectName[0] = "Fan";
						}
						break;
					case "Jam Session":
						// A counter of 3 gives two extra actions. The ResultsX step lowers it
						// after each action and returns to Flow while it is above 0. Example: 3 to
						// 2 after the Jam Session itself, 2 to 1 after the next action, and 1 to 0
						// after the third, which then passes the turn.
						myChar[mySys.currentTurn].EffectName[3] = "Jam Session";
						myChar[mySys.currentTurn].EffectPower[3] = 3;
						break;
					case "Power Chord":
						myChar[mySys.currentTurn].EffectName[2] = "Power Chord";
						// Each Power Chord adds 0.25, capped at 1. Example: a fifth cast still
						// leaves 1.
						myChar[mySys.currentTurn].EffectPower[2] = myChar[mySys.currentTurn].EffectPower[2] + .25;
						if(myChar[mySys.currentTurn].EffectPower[2] > 1)
						{
							myChar[mySys.currentTurn].EffectPower[2] = 1;
						}
						break;
					case "Chosen One":
						myChar[mySys.currentTurn].EffectName[1] = "Chosen One";
						// Chosen One also sets the user's DarkRes to 0.5, which halves dark damage
						// taken through the element step in EResults.
						myChar[mySys.currentTurn].DarkRes = .5;
						break;

				}

				// ResultsX waits for the message. The closing switch then handles Jam Session and
				// End Night before passing the turn.
				mySys.BattleMode = "ResultsX";
				mySys.page = 0;
				string resultsDead = "";
				// As in EResults, a defeat line overrides a wake-up line, and the curse notice is
				// shown, and the curse cleared, only if the monster lived.
				if(myAttack.posTarget == 1)
				{
					if(myMonster[myAttack.target].Sleep == 100)
					{
						myMonster[myAttack.target].Sleep = 0;
						resultsDead = myMonster[myAttack.target].The + " wakes up.";
					}
					if(myMonster[myAttack.target].HP == 0)
					{
						resultsDead = myMonster[myAttack.target].The + " is defeated.";
					}
					else
					{
						if(myMonster[myAttack.target].Curse == 2)
						{
							resultsDead = myMonster[myAttack.target].The + " is no longer vulnerable.";
							myMonster[myAttack.target].Curse = 0;
						}
					}

				}
				if(myAttack.posTarget == 10)
				{
					for(int bk = 0; bk < 5; bk++)
					{
						if(myMonster[bk].Sleep == 100)
						{
							myMonster[bk].Sleep = 0;
							resultsDead = "The attack wakes the enemies!";
						}
					}
					if(deaths == 1)
					{
						if(resultsDead != "")
						{
							resultsDead = "The attack wakes the enemies! One enemy is defeated.";
						}
						else
						{
							resultsDead = "One enemy is defeated.";
						}
					}
					if(deaths > 1)
					{
						if(resultsDead != "")
						{
							resultsDead = "The attack wakes the enemies! " + Convert.ToString(deaths) + " enemies are defeated.";
						}
						else
						{
							resultsDead = Convert.ToString(deaths) + " enemies are defeated.";
						}
					}
				}
				// Party-wide messages use min and max and print a single number when they match.
				// Single-target messages name the monster at myAttack.target, which the pick set.
				switch(myAttack.name)
				{
					case "Attack":
						if(myAttack.posTarget == 1)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " attacks " + myMonster[myAttack.target].the + " for " + Convert.ToString(resultsDamage[0]) + "HP of damage.", 
								resultsDead);
						}
						else
						{
							if(min != max)
							{
								myTextBox.Change(myChar[mySys.currentTurn].name + " attacks the enemy party.","The enemies take " + min + "-" + max + "HP of damage.", 
									resultsDead);
							}
							else
							{
								myTextBox.Change(myChar[mySys.currentTurn].name + " attacks the enemy party.","The enemies take " + min + "HP of damage.", 
									resultsDead);
							}
						}
						break;
					case "Braaains":
						myTextBox.Change(myChar[mySys.currentTurn].name + " taps into her inner zombie.  Mmm...braaains!", myChar[mySys.currentTurn].name + " attacks " + myMonster[myAttack.target].the + " with all her might for " + Convert.ToString(resultsDamage[0]) + "HP of damage." 
							,myChar[mySys.currentTurn].name + "'s magic is up 25%.", resultsDead);
						break;
					case "Bury Alive":
						myTextBox.Change(myMonster[myAttack.target].the + " is buried under a pile of earth that appeared out of nowhere! ", myMonster[myAttack.target].The + " takes " + Convert.ToString(resultsDamage[0]) + "HP of damage.", resultsDead);
						break;
					case "Howl at the Moon":
						myTextBox.Change(myChar[mySys.currentTurn].name + " gives into her primal instincts and howls at the moon. The sound encourages her allies.",
							"All party members' strength & defense is up 25%.");
						break;
					case "Blood Transfusion":
						myTextBox.Change(myChar[mySys.currentTurn].name + " drains blood from " + myMonster[myAttack.target].the + " with a giant hypodermic needle. " , myMonster[myAttack.target].The
							+ " takes " + Convert.ToString(resultsDamage[0]) + "HP of damage & Molly regains half o her MP.", resultsDead);
						break;
					case "Charm":
						myTextBox.Change(myChar[mySys.currentTurn].name + " charms " + myMonster[myAttack.target].the + ". ", myMonster[myAttack.target].The + " turns on its allies!");
						break;
					case "Frothing Bite":
						if(myMonster[myAttack.target].Poison == 0)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + "'s mouth begins to foam. Molly has rabies!", "Molly attacks " + myMonster[myAttack.target].the + " for " + Convert.ToString(resultsDamage[0]) + "HP of damage.",
								resultsDead);
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + "'s mouth begins to foam. Molly has rabies!", "Molly attacks " + myMonster[myAttack.target].the + " for " + Convert.ToString(resultsDamage[0]) + "HP of damage. " + 
								myMonster[myAttack.target].The + " is poisoned!" , resultsDead);
						}
						break;
					case "Holy Light":
						myTextBox.Change(myChar[mySys.currentTurn].name + " calls upon the heavens to vanquish evil with the burning light of justice. ", "The holy light hurts " + myMonster[myAttack.target].the + " for "
							+ Convert.ToString(resultsDamage[0]) + "HP of damage. ", resultsDead);
						break;
					case "Mob Mentality":
						if(min != max)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " summons a horde of zombies to attack the enemies!","The enemies take " + min + "-" + max + "HP of damage.", 
								resultsDead);
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " summons a horde of zombies to attack the enemies!","The enemies take " + min + "HP of damage.", 
								resultsDead);
						}
						break;
					case "Batter Up":
						myTextBox.Change(myChar[mySys.currentTurn].name + " pulls out a baseball bat and begins to sparkle (as vampires do). She swings and hits!", "Molly attacks " + myMonster[myAttack.target].the + " for " +
							Convert.ToString(resultsDamage[0]) + "HP of damage. ", resultsDead);
						break;
					case "Wolf Pack":
						int number11 = 0;
						for(int bm = 0; bm < 5; bm++)
						{
							if(myMonster[bm].Poison != 0)
							{
								number11++;
							}
						}
						if(min != max)
						{
							if(number11 != 1)
							{
								myTextBox.Change(myChar[mySys.currentTurn].name + " summons a pack of rabies infested wolves to attack the enemies!","The enemies take " + min + "-" + max + "HP of damage.", 
									Convert.ToString(number11) + " enemies are poisoned.", resultsDead);
							}
							else
							{
								myTextBox.Change(myChar[mySys.currentTurn].name + " summons a pack of rabies infested wolves to attack the enemies!","The enemies take " + min + "-" + max + "HP of damage.", 
									"One enemy is poisoned.", resultsDead);
							}
						}
						else
						{
							if(number11 != 1)
							{
								myTextBox.Change(myChar[mySys.currentTurn].name + " summons a pack of rabies infested wolves to attack the enemies!","The enemies take " + min + "HP of damage.", 
									Convert.ToString(number11) + " enemies are poisoned.", resultsDead);
							}
							else
							{
								myTextBox.Change(myChar[mySys.currentTurn].name + " summons a pack of rabies infested wolves to attack the enemies!","The enemies take " + min + "HP of damage.", 
									"One enemy is poisoned.", resultsDead);
							}
						}
						break;
					case "Divine Retribution":
						if(min != max)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " calls upon the heavens to vanquish evil with the burning light of justice.","The holy light engulfs the entire enemy party and deals " + Convert.ToString(min) + 
								"-" + Convert.ToString(max) + "HP of damage.", resultsDead);
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " calls upon the heavens to vanquish evil with the burning light of justice.","The holy light engulfs the entire enemy party and deals " + Convert.ToString(min) + 
								"HP of damage.", resultsDead);
						}
						break;
					case "Chosen One":
						myTextBox.Change(myChar[mySys.currentTurn].name + "'s true power is revealed!","Molly gains defense against darkness attacks!  Molly's light attacks deal double damage!");
						break;
					case "Assassinate":
						myTextBox.Change(myChar[mySys.currentTurn].name + " moved so quickly that it was like she teleported!",myChar[mySys.currentTurn].name + " attacked " + myMonster[myAttack.target].the + " from behind for " +
							Convert.ToString(resultsDamage[0]) + "HP of damage.", resultsDead);
						break;
					case "Walk the Plank":
						myTextBox.Change(myChar[mySys.currentTurn].name + " uses her pirate magic to create an illusion. " + myMonster[myAttack.target].The + " believes that it's on a pirate ship being forced to walk off the plank into shark infested waters.",
							"The trauma of the experience deals " + Convert.ToString(resultsDamage[0]) + "HP of damage to " + myMonster[myAttack.target].the + ".", resultsDead);
						break;
					case "Night Breeze":
						myTextBox.Change("The cool night breeze refreshes the party.", "All party members' agility is up 25%.");
						break;
					case "Molotov Rum":
						if(min != max)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " tosses a molotov rum explosive at the enemies.", "The explosion deals " + Convert.ToString(min) + "-" + Convert.ToString(max) + "HP of damage to the enemy party.",
								resultsDead);
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " tosses a molotov rum explosive at the enemies.", "The explosion deals " + Convert.ToString(min) + "HP of damage to the enemy party.",
								resultsDead);
						}
						break;
					case "Shobo Strike":
						if(myMonster[myAttack.target].Stun != 0)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " attacks " + myMonster[myAttack.target].the + "'s pressure points.", myMonster[myAttack.target].The + " takes " + Convert.ToString(resultsDamage[0]) + "HP of damage. " +
								myMonster[myAttack.target].The + " is stunned.",resultsDead);
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " attacks " + myMonster[myAttack.target].the + "'s pressure points.", myMonster[myAttack.target].The + " takes " + Convert.ToString(resultsDamage[0]) + "HP of damage. ",
								resultsDead);
						}
						break;
					case "Ninja Stars":
						if(min != max)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " hurls a seemingly endless stream of ninja stars at the enemies.","The enemies take " + Convert.ToString(min) + "-" + Convert.ToString(max) + "HP of damage.", 
								resultsDead);
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " hurls a seemingly endless stream of ninja stars at the enemies.","The enemies take " + Convert.ToString(min) + "HP of damage.", 
								resultsDead);
						}
						break;
					case "Flintlock Pistol":
						myTextBox.Change(myChar[mySys.currentTurn].name + " pulls out a flintlock pistol and shoots " + myMonster[myAttack.target].the + ".", myMonster[myAttack.target].The + " takes " + Convert.ToString(resultsDamage[0]) + 
							"HP of damage. ", resultsDead);
						break;
					case "Penumbral Replication":
						myTextBox.Change(myChar[mySys.currentTurn].name + " creates dozens of shadow clones.", "Umiko's shadow clones will attack whenever Umiko is hit by a single target attack.");
						break;
					case "Arr!":
						myTextBox.Change("Arr!",myChar[mySys.currentTurn].name + " can now use skills without losing MP.");
						break;
					case "Extinguish Life":
						myTextBox.Change(myChar[mySys.currentTurn].name + " casts Extinguish Life. Darkness surrounded " + myMonster[myAttack.target].the + " draining its will to live. ",myMonster[myAttack.target].The + " took "
							+ Convert.ToString(resultsDamage[0]) + "HP of damage.");
						break;
					case "Restless Dreams":
						if(myMonster[myAttack.target].Sleep != 0)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " casts Restless Dreams.",myMonster[myAttack.target].The + " falls asleep.");
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " casts Restless Dreams.",myMonster[myAttack.target].The + " is immune to sleep spells.");
						}
						break;
					case "Drowsy":
						myTextBox.Change(myChar[mySys.currentTurn].name + " casts Drowsy. The enemies start to feel sluggish and tired.","All enemies' agility is down 25%.");
						break;
					case "Death Chime":
						myTextBox.Change(myChar[mySys.currentTurn].name + " casts Death Chime. The ominous sound of the bell of death rings through the air.", myMonster[myAttack.target].The + " takes " + Convert.ToString(resultsDamage[0]) + 
							"HP of damage. ", resultsDead);
						break;
					case "Hopelessness":
						myTextBox.Change(myChar[mySys.currentTurn].name + " casts Hopelesness. " + myMonster[myAttack.target].The + " is filled with despair.", myMonster[myAttack.target].The + "'s stats are all down 25%.");
						break;
					case "Shadow Explosion":
						if(min != max)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " casts Shadow Explosion. A massive wave of darkness strikes all enemies.", "The enemies take " + Convert.ToString(min) + "-" +
								Convert.ToString(max) + "HP of damage.", myChar[mySys.currentTurn].name + "'s MP drops to 0.", resultsDead);
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " casts Shadow Explosion. A massive wave of darkness strikes all enemies.", "The enemies take " + Convert.ToString(min) +
								"HP of damage.", myChar[mySys.currentTurn].name + "'s MP drops to 0.", resultsDead);
						}
						break;
					case "Waves of Darkness":
						if(min != max)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " casts Waves of Darkness. A wave of darkness strikes all enemies.", "The enemies take " + Convert.ToString(min) + "-" +
								Convert.ToString(max) + "HP of damage.", resultsDead);
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " casts Waves of Darkness. A wave of darkness strikes all enemies.", "The enemies take " + Convert.ToString(min) +
								"HP of damage.", resultsDead);
						}
						break;
					case "Corruption":
						myTextBox.Change(myChar[mySys.currentTurn].name + " casts Corruption.",myMonster[myAttack.target].The + "'s resistance to darkness weakens.");
						break;
					case "Endless Night":
						myTextBox.Change(myChar[mySys.currentTurn].name + " casts Endless Night.","Waves of darkness will hit the enemies at the beginning of each turn.");
						break;
					// End Night is the strike replayed at round start from mySys.endlessnight. Its
					// text names no user.
					case "End Night":
						if(min != max)
						{
							myTextBox.Change("Waves of darkness assault the enemies at the beginning of the round.","The enemies take " + Convert.ToString(min) + "-" +
								Convert.ToString(max) + "HP of damage.", resultsDead);
						}
						else
						{
							myTextBox.Change("Waves of darkness assault the enemies at the beginning of the round.","The enemies take " + Convert.ToString(min) +
								"HP of damage.", resultsDead);
						}
						break;
					case "Summon Groupie":
						myTextBox.Change(myChar[mySys.currentTurn].name + " calls for help. A crazed screaming fangirl appears out of nowhere!","Damage will be reduced the next time that " + myChar[mySys.currentTurn].name + " takes damage.");
						break;
					case "Electric Guitar":
						myTextBox.Change(myChar[mySys.currentTurn].name + " shoots electricity out of his guitar.", myMonster[myAttack.target].The + " takes " + Convert.ToString(resultsDamage[0]) + "HP of damage. ",
							resultsDead);
						break;
					case "Guitar Smash":
						myTextBox.Change(myChar[mySys.currentTurn].name + " lights his guitar on fire and then smashes it into smithereens over an enemy's head.  Luckily, Sleet always carries a spare.",
							myMonster[myAttack.target].The + " takes " + Convert.ToString(resultsDamage[0]) + "HP of damage. ", resultsDead);
						break;
					case "Jam Session":
						myTextBox.Change(myChar[mySys.currentTurn].name + " has an inpromptu jam session.", myChar[mySys.currentTurn].name + " gets 2 more turns to act this round.");
						break;
					case "Boy Band Ditty":
						myTextBox.Change(myChar[mySys.currentTurn].name + " sings a popular boy band ditty while dancing around like a fool. His allies are amused.", "All party members' agility is up 25%.");
						break;
					case "Sign Autograph":
						myTextBox.Change(myChar[mySys.currentTurn].name + " signs an autograph for " + myChar[myAttack.target].name + ". The thought of selling the autograph online fills " + 
							myChar[myAttack.target].name + " with enthusiasm.",myChar[myAttack.target].name + " is happy (all stats are boosted).");
						break;
					case "Heavy Metal Anthem":
						myTextBox.Change(myChar[mySys.currentTurn].name + " screeches out a heavy metal anthem. His allies are pumped up and ready to fight.", "All party members' strength and defense are up 25%.");
						break;
					case "Prog Rock Madrigal":
						myTextBox.Change(myChar[mySys.currentTurn].name + " sings a pretentious song that makes no sense. His allies strain their brains trying to understand the meaning.", "All party members' magic and magic defense defense are up 25%.");
						break;
					case "Star Presence":
						myTextBox.Change(myChar[mySys.currentTurn].name + "'s eyes begin to sparkle & some totally awesome theme music begins to play. Everyone is filled with the joy of the concert.", "All allies are happy (all stats are boosted).");
						break;
					case "Windmill":
						if(min != max)
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " spins his arm in a circle while strumming his guitar.  Electricity begins to shoot out in all directions.","The enemies take " + Convert.ToString(min) + "-" + Convert.ToString(max) + "HP of damage.", 
								resultsDead);
						}
						else
						{
							myTextBox.Change(myChar[mySys.currentTurn].name + " spins his arm in a circle while strumming his guitar.  Electricity begins to shoot out in all directions.","The enemies take " + Convert.ToString(min) + "HP of damage.", 
								resultsDead);
						}
						break;
					case "Power Chord":
						// The bonus is shown as a percent. Example: 0.75 is shown as 75%.
						myTextBox.Change(myChar[mySys.currentTurn].name + " plays an awesome chord on his guitar. Sleet gets a bonus to his electricity damage.","Electricity attacks boosted by " + Convert.ToString(myChar[mySys.currentTurn].EffectPower[2] * 100) + "%.");
						break;
				}
				LetsMessage();
			}
			// Battle Victory resets the party and offers the next battle. Turn slots go back to
			// 1000, and every member's multipliers, statuses and effect slots are cleared; HP was
			// already restored in Flow. The finished battle is marked completed, and its reward is
			// stored in mySys.reward, which the next battle reads at round 0.
			if(mySys.BattleMode == "Battle Victory") //Reset Stats and End Battle
			{
				string[] victoryBattleList = new string[6];
				int victoryBattles = 0;
				for(int bp = 0; bp < 6; bp++)
				{
					victoryBattleList[bp] = "";
				}
				for(int bq = 0; bq < 9; bq++)
				{
					mySys.turn[bq] = 1000;
				}
				for(int br = 0; br < 4; br++)
				{
					myChar[br].StrKaja = 1.0;
					myChar[br].MagKaja = 1.0;
					myChar[br].AgiKaja = 1.0;
					myChar[br].DefKaja = 1.0;
					myChar[br].MDefKaja = 1.0;
					myChar[br].Poison = 0;
					myChar[br].Sleep = 0;
					myChar[br].Stun = 0;
					myChar[br].Charm = 0;
					myChar[br].Curse = 0;
					for(int bs = 0; bs < 4; bs++)
					{
						myChar[br].EffectName[bs] = "";
						myChar[br].EffectPower[bs] = 0;
					}
				}
				mySys.endlessnight = 0;
				mySys.currentTurn = 0;
				myBattle[mySys.whichBattle].completed = true;
				mySys.reward = myBattle[mySys.whichBattle].reward;
				mySys.page = 1;
				// Each battle not yet completed is added to the list and counted, in order from A
				// to E and then the boss.
				if(myBattle[0].completed == false)
				{
					victoryBattleList[victoryBattles] = "Battle A";
					victoryBattles++;
				}
				if(myBattle[1].completed == false)
				{
					victoryBattleList[victoryBattles] = "Battle B";
					victoryBattles++;
				}
				if(myBattle[2].completed == false)
				{
					victoryBattleList[victoryBattles] = "Battle C";
					victoryBattles++;
				}
				if(myBattle[3].completed == false)
				{
					victoryBattleList[victoryBattles] = "Battle D";
					victoryBattles++;
				}
				if(myBattle[4].completed == false)
				{
					victoryBattleList[victoryBattles] = "Battle E";
					victoryBattles++;
				}

				if(myBattle[5].completed == false)
				{
					
						victoryBattleList[victoryBattles] = "Boss Battle";
						victoryBattles++;
				}
				myMenu[mySys.whichmenu].Reset();
				// Because the current battle was just marked completed, at most five entries
				// remain when whichBattle is between 0 and 5, and the cases here cover up to five.
				switch(victoryBattles)
				{
					case 1:
						myMenu[mySys.whichmenu].UpDown(victoryBattleList[0]);
						break;
					case 2:
						myMenu[mySys.whichmenu].UpDown(victoryBattleList[0],victoryBattleList[1]);
						break;
					case 3:
						myMenu[mySys.whichmenu].UpDown(victoryBattleList[0],victoryBattleList[1],
							victoryBattleList[2]);
						break;
					case 4:
						myMenu[mySys.whichmenu].UpDown(victoryBattleList[0],victoryBattleList[1],
							victoryBattleList[2],victoryBattleList[3]);
						break;
					case 5:
						myMenu[mySys.whichmenu].UpDown(victoryBattleList[0],victoryBattleList[1],
							victoryBattleList[2],victoryBattleList[3],victoryBattleList[4]);
						break;
				}
				mySys.subMode = "Choose Battle"; //Allow Players To Choose a New Battle
				// With no battles left, subMode becomes Win with initialize 1 instead of Choose
				// Battle.
				if(victoryBattles == 0)
				{
					mySys.subMode = "Win";
					mySys.initialize = 1;
				}
			}
			// finishMessage 1 means the shown text has been read through. page is advanced, the
			// message flags and text box are cleared, and the waiting mode moves on.
			if(mySys.finishMessage == 1)
			{
				mySys.page++;
				mySys.finishMessage = 0;
				mySys.message = 0;
				myTextBox.ResetBox();
				switch(mySys.BattleMode)
				{
					case "Round Start":
                        mySys.BattleMode = "Flow";
                        // After the round banner, an active Endless Night strikes first if any
                        // monster still lives. It runs through Results as End Night with
                        // currentTurn set to 2, so slot 2's effects and name are used for the
                        // caster.
                        if (mySys.endlessnight != 0 && (myMonster[0].HP != 0 || myMonster[1].HP != 0 || myMonster[2].HP != 0 || myMonster[3].HP != 0 || myMonster[4].HP != 0))
                        {
                            myAttack.SetUp("End Night", 10, "Magical", "Dark", mySys.endlessnight, 0);
                            mySys.BattleMode = "Results";
                            mySys.currentTurn = 2;
                        }
						break;
					case "Battle Win":
						mySys.BattleMode = "Battle Victory";
						break;
					case "Testing":
						mySys.BattleMode = "Subtract";
						break;
					case "EStatusEffect":
						mySys.BattleMode = "Subtract";
						break;
					case "AStatusEffect":
						mySys.BattleMode = "Subtract";
						break;
					case "ResultsX":
						mySys.BattleMode = "Subtract";
						// While the Jam Session counter stays above 0, the turn goes back to Flow,
						// where the same member still holds count 1 and acts again.
						if(myChar[mySys.currentTurn].EffectName[3] == "Jam Session")
						{
							myChar[mySys.currentTurn].EffectPower[3]--;
							if(myChar[mySys.currentTurn].EffectPower[3] == 0)
							{
								mySys.BattleMode = "Subtract";
								myChar[mySys.currentTurn].EffectName[3] = "";
							}
							else
							{
								mySys.BattleMode = "Flow";
							}
						}
                        // End Night was not a real turn, so the attack is cleared and Flow starts
                        // the round's first actor. This overrides any Jam Session result above.
                        if (myAttack.name == "End Night")
                        {
                            myAttack.Reset();
                            mySys.BattleMode = "Flow";
                        }
						break;
					case "EResultsX":
						mySys.BattleMode = "Subtract";
						break;
					case "Revival":
						// A revived member acts at once, from a fresh top menu.
						mySys.BattleMode = "Player Control";
						mySys.initialize = 1;
						break;
					case "EPoison":
						mySys.BattleMode = "Enemy Control";
						mySys.initialize = 1;
						break;
					case "APoison":
						mySys.BattleMode = "Player Control";
						mySys.initialize = 1;
						break;
					case "FlowX":
						// FlowX skips Subtract, so the same slot gets its turn again.
						mySys.BattleMode = "Flow";
						mySys.initialize = 1;
						break;
				}
			}
		}
    }
}

/*
 * Holds the setup of one battle: up to five monster names and an integer reward code. RewardDesc
 * turns a reward code into display text. Each AddMonsters overload clears the slots through Reset
 * before filling them, so a reused Battle keeps none of its earlier monsters.
 */
using System;

namespace Epiphany_in_Spaaace
{
    class Battle
    {
        public String[] monster;
        public Boolean completed;
        public int reward;

        public Battle()
        {
            Reset();
        }
        /// <summary>
        /// Unused monster slots are marked with an empty string rather than null. Reset leaves
        /// reward untouched, so reward is only set by AddMonsters.
        /// </summary>
        public void Reset()
        {
            monster = new string[5];
            for (int i = 0; i < 5; i++)
            {
                monster[i] = "";
            }
            completed = false;
        }
        /// <summary>
        /// Overloads take one to five monster names and fill slots from index 0. For example,
        /// AddMonsters(3, "a", "b") leaves slots 2 to 4 as "".
        /// </summary>
        public void AddMonsters(int x, String a)
        {
            Reset();
            reward = x;
            monster[0] = a;
        }
        public void AddMonsters(int x, String a, String b)
        {
            Reset();
            reward = x;
            monster[0] = a;
            monster[1] = b;
        }
        public void AddMonsters(int x, String a, String b, String c)
        {
            Reset();
            reward = x;
            monster[0] = a;
            monster[1] = b;
            monster[2] = c;
        }
        public void AddMonsters(int x, String a, String b, String c, String d)
        {
            Reset();
            reward = x;
            monster[0] = a;
            monster[1] = b;
            monster[2] = c;
            monster[3] = d;
        }
        public void AddMonsters(int x, String a, String b, String c, String d, String e)
        {
            Reset();
            reward = x;
            monster[0] = a;
            monster[1] = b;
            monster[2] = c;
            monster[3] = d;
            monster[4] = e;
        }
        /// <summary>
        /// Maps reward codes 0 to 5 to text. Any other code leaves rew empty, so the result is just
        /// "Power-Up: ".
        /// </summary>
        public String RewardDesc(int x)
        {
            String rew = "";
            switch (x)
            {
                case 0:
                    rew = "None";
                    break;
                case 1:
                    rew = "All enemies begin the battle stunned.";
                    break;
                case 2:
                    rew = "Darkness attacks deal double damage.";
                    break;
                case 3:
                    rew = "Recover all MP at the beggining of battle.";
                    break;
                case 4:
                    rew = "All allies begin with +5 to Defense.";
                    break;
                case 5:
                    rew = "Your regular attacks target all enemies.";
                    break;
            }
            return "Power-Up: " + rew;
        }
    }
}

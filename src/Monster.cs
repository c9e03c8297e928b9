/*
 * Holds one combat opponent's stats, elemental and status resistances, status counters, stat
 * multipliers and up to three AI action slots, and builds a named enemy from a fixed table.
 * CreateMonster calls Reset first, so every field starts from defaults before the switch overrides
 * some of them, and then fills HP to MaxHP. The True* methods combine a base stat with its
 * multiplier field, and the HP and MP methods keep the current values between zero and the
 * maximum.
 */
using System;

namespace Epiphany_in_Spaaace
{
    class Monster
    {
        //BASIC INFO

        public string name, the, The;
        public int LV, Str, Mag, Agi, Vit, HP, MaxHP, MP, MaxMP, Def, MDef;
        /// <summary>
        /// Reset sets each elemental resistance to 1. CreateMonster changes only a few of them, to
        /// 2 or 0.5.
        /// </summary>
        public double EarthRes, FireRes, WaterRes, ElecRes, DarkRes, LightRes;
        public int CharmRes, StunRes, SleepRes, PoisonRes;
        /// <summary>
        /// AIName and AIPower are parallel arrays, so index x pairs an action name with its power.
        /// NumberAI counts the leading slots in use: 1 after Reset, and 2 for the Berserker.
        /// </summary>
        public string[] AIName = new string[3];
        public int[] AIPower = new int[3];
        public int NumberAI;

        //TEMPORARY CONDITIONS

        public int Moved, Defend, Poison, Charm, Stun, Blind, Sleep, Curse;

        //TEMPORARY MODIFIERS

        public double StrKaja, MagKaja, AgiKaja, DefKaja, MDefKaja;

        public Monster()
        {
            Reset();
        }

        public void Reset()
        {
            name = "";
            the = "";
            The = "";
            LV = 0;
            Str = 0;
            Mag = 0;
            Agi = 0;
            Vit = 0;
            HP = 0;
            MaxHP = 0;
            MaxMP = 0;
            MP = 0;
            Def = 0;
            MDef = 0;

            StrKaja = 1;
            MagKaja = 1;
            AgiKaja = 1;
            DefKaja = 1;
            MDefKaja = 1;

            EarthRes = 1;
            FireRes = 1;
            WaterRes = 1;
            ElecRes = 1;
            DarkRes = 1;
            LightRes = 1;

            CharmRes = 1;
            StunRes = 1;
            SleepRes = 1;
            PoisonRes = 1;

            Moved = 0;
            Defend = 0;
            Poison = 0;
            Charm = 0;
            Stun = 0;
            Blind = 0;
            Sleep = 0;
            Curse = 0;

            // Reset builds new length-3 arrays rather than clearing the old ones. The loop below
            // fills every slot with "" and 0, so no name slot is left null.
            AIName = new string[3];
            AIPower = new int[3];
            NumberAI = 1;

            for (int x = 0; x < 3; x++)
            {
                AIName[x] = "";
                AIPower[x] = 0;
            }
        }

        /// <summary>
        /// With true, both forms hold the bare name. With false, an article is added, so "Bandit"
        /// becomes "the Bandit" and "The Bandit". Call it only after name is set, as CreateMonster
        /// does.
        /// </summary>
        public void Proper(Boolean prop)
        {
            if (prop == true)
            {
                the = name;
                The = name;
            }
            else
            {
                the = "the " + name;
                The = "The " + name;
            }
        }

        /// <summary>
        /// HP is clamped at zero: with HP 10 and a loss of 12 the result is 0. A loss equal to HP
        /// takes the else branch and also gives 0.
        /// </summary>
        public void LoseHP(int loss)
        {
            if (loss > HP)
            {
                HP = 0;
            }
            else
            {
                HP = HP - loss;
            }
        }
        public void LoseMP(int loss)
        {
            if (loss > MP)
            {
                MP = 0;
            }
            else
            {
                MP = MP - loss;
            }
        }
        /// <summary>
        /// The sum is capped at MaxHP: with HP 20, MaxHP 25 and a gain of 10, HP becomes 30 and is
        /// then cut to 25.
        /// </summary>
        public void GainHP(int gain)
        {
            HP = HP + gain;
            if (HP > MaxHP)
            {
                HP = MaxHP;
            }
        }
        public void GainMP(int gain)
        {
            MP = MP + gain;
            if (MP > MaxMP)
            {
                MP = MaxMP;
            }
        }
        /// <summary>
        /// This and the four methods below floor the product of stat and multiplier. For example,
        /// Str 15 with StrKaja 1.5 gives 22.5, which floors to 22.
        /// </summary>
        public int TrueStrength()
        {
            int ans;
            ans = (int)Math.Floor(Str * StrKaja);
            return ans;
        }
        public int TrueMagic()
        {
            int ans;
            ans = (int)Math.Floor(Mag * MagKaja);
            return ans;
        }
        public int TrueAgi()
        {
            int ans;
            ans = (int)Math.Floor(Agi * AgiKaja);
            return ans;
        }
        public int TrueDef()
        {
            int ans;
            ans = (int)Math.Floor(Def * DefKaja);
            return ans;
        }
        public int TrueMDef()
        {
            int ans;
            ans = (int)Math.Floor(MDef * MDefKaja);
            return ans;
        }

        /// <summary>
        /// A name not in the switch keeps the Reset zeros plus the "Attack" action and the name
        /// itself, so MaxHP and HP both end at 0.
        /// </summary>
        public void CreateMonster(string whichMonster)
        {
            Reset();
            // Slot 0 defaults to a plain attack. The Hedge Mage entry overwrites it with Fireball,
            // and the Berserker fills slot 1 as well.
            AIName[0] = "Attack";
            name = whichMonster;
            switch(whichMonster)
            {
                case "Bandit": MaxHP = 25; Def = 1; MDef = 0; Agi = 4; Str = 11; Mag = 1; Proper(false); break;
                case "Berserker": MaxHP = 45; Def = 3; MDef = 1; Agi = 6; Str = 15; Mag = 2; AIName[1] = "Wild Attack"; AIPower[1] = 25; NumberAI = 2; DarkRes = 2; Proper(false); break;
                case "Hedge Mage": MaxHP = 15; Def = 0; MDef = 5; Agi = 7; Str = 10; Mag = 12; AIName[0] = "Fireball"; AIPower[0] = 12; FireRes = 0.5; StunRes = 0; Proper(false); break;
                case "Bandit Chief": MaxHP = 80; Def = 4; MDef = 2; Agi = 3; Str = 20; Mag = 4; DarkRes = 2; Proper(false); break;

                case "Punching Bag": MaxHP = 10000; Def = 0; MDef = 0; Agi = 1; Str = 0; Mag = 0; Proper(false); break;
            }
            // HP is filled after the switch so the monster starts at full MaxHP. MP stays 0
            // because no entry sets MaxMP.
            HP = MaxHP;
        }
    }
}

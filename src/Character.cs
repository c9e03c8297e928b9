/*
 * Holds the stats and combat state of one party member. The constructor sets every multiplier and
 * resistance field to 1 and fills four empty effect slots. InitiateChar then fills base stats and
 * resistances by name, scales them by level and refills HP and MP. The True* methods combine base
 * stat, flat bonus, multiplier and the "Fan" effect into an effective value. The HP and MP methods
 * keep the current values between 0 and their maxima.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Epiphany_in_Spaaace
{
    class Character
    {
        public string name;
        public int LV;
        public int Str;
        public int Mag;
        public int Agi;
        public int Vit;
        public int HP;
        public int MaxHP;
        public int MP;
        public int MaxMP;
        public int Def;
        public int MDef;
        /// <summary>
        /// The five *Kaja fields start at 1 and are applied by the True* methods as multipliers
        /// after the matching *Power bonus is added.
        /// </summary>
        public double StrKaja;
        public double MagKaja;
        public double AgiKaja;
        public double DefKaja;
        public double MDefKaja;
        public int StrPower;
        public int MagPower;
        public int AgiPower;
        public int DefPower;
        public int MDefPower;
        /// <summary>
        /// The six *Res fields start at 1, and InitiateChar sets them to 0.5 or 2 for some named
        /// characters.
        /// </summary>
        public double EarthRes;
        public double FireRes;
        public double WaterRes;
        public double ElecRes;
        public double DarkRes;
        public double LightRes;
        public int Moved;
        public int Defend;
        public int Poison;
        public int Charm;
        public int Stun;
        public int Blind;
        public int Sleep;
        public int Curse;
        /// <summary>
        /// EffectName and EffectPower are parallel arrays of four slots; only EffectName[0] is read
        /// in this class.
        /// </summary>
        public string[] EffectName;
        public double[] EffectPower;

        public Character()
        {
            name = "";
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
            StrPower = 0;
            MagPower = 0;
            AgiPower = 0;
            DefPower = 0;
            MDefPower = 0;
            EarthRes = 1;
            FireRes = 1;
            WaterRes = 1;
            ElecRes = 1;
            DarkRes = 1;
            LightRes = 1;
            Moved = 0;
            Defend = 0;
            Poison = 0;
            Charm = 0;
            Stun = 0;
            Blind = 0;
            Sleep = 0;
            Curse = 0;
            EffectName = new string[4];
            EffectPower = new double[4];
            for (int i = 0; i < 4; i++)
            {
                EffectName[i] = "";
                EffectPower[i] = 0;
            }
        }

        /// <summary>
        /// Any name other than the four cases sets no stats, so the scaling below works on the
        /// current values, which are zero after the constructor. Resistances not named in a case
        /// keep their current values.
        /// </summary>
        public void InitiateChar(string theName, int theLV)
        {
            name = theName;
            LV = theLV;
            // The level multiplier grows by 0.2 per level: LV 3 gives 1.6, and LV 0 gives 1 with
            // the base values kept.
            double Multi = 1 + 0.2 * LV;
            switch (name)
            {
                case "Molly":
                    MaxHP = 30;
                    MaxMP = 6;
                    Str = 9;
                    Mag = 7;
                    Agi = 7;
                    Def = 5;
                    MDef = 4;
                    EarthRes = 0.5;
                    LightRes = 0.5;
                    break;
                case "Umiko":
                    MaxHP = 22;
                    MaxMP = 9;
                    Str = 8;
                    Mag = 5;
                    Agi = 9;
                    Def = 4;
                    MDef = 2;
                    WaterRes = 0.5;
                    FireRes = 0.5;
                    ElecRes = 2;
                    break;
                case "Torment":
                    MaxHP = 16;
                    MaxMP = 15;
                    Str = 4;
                    Mag = 9;
                    Agi = 5;
                    Def = 2;
                    MDef = 5;
                    DarkRes = 0.5;
                    LightRes = 2;
                    break;
                case "Sleet":
                    MaxHP = 24;
                    MaxMP = 12;
                    Str = 7;
                    Mag = 7;
                    Agi = 6;
                    Def = 3;
                    MDef = 3;
                    ElecRes = 0.5;
                    WaterRes = 2;
                    break;
            }

            // Each stat is floored after scaling. For Molly at LV 3, MaxHP 30 becomes 48 and Str 9
            // becomes floor(14.4) = 14.
            MaxHP = (int)Math.Floor(MaxHP * Multi);
            MaxMP = (int)Math.Floor(MaxMP * Multi);
            Str = (int)Math.Floor(Str * Multi);
            Mag = (int)Math.Floor(Mag * Multi);
            Agi= (int)Math.Floor(Agi * Multi);
            Def = (int)Math.Floor(Def * Multi);
            MDef = (int)Math.Floor(MDef * Multi);
            // HP and MP are set only after the maxima are scaled, so the character starts at full
            // scaled values.
            HP = MaxHP;
            MP = MaxMP;
        }

        /// <summary>
        /// The flat bonus is added before the multiplier, and each step is floored. For example,
        /// Str 14, StrPower 2 and StrKaja 1.5 give floor(16 × 1.5) = 24, and "Fan" in slot 0 raises
        /// that to 30. The other four True* methods follow the same steps.
        /// </summary>
        public int TrueStrength()
        {
            int strength = Str + StrPower;
            strength = (int)Math.Floor(strength * StrKaja);
            if (EffectName[0] == "Fan")
            {
                strength = (int)Math.Floor(strength * 1.25);
            }
            return strength;
        }

        public int TrueMagic()
        {
            int magic = Mag + MagPower;
            magic = (int)Math.Floor(magic * MagKaja);
            if (EffectName[0] == "Fan")
            {
                magic = (int)Math.Floor(magic * 1.25);
            }
            return magic;
        }

        public int TrueAgi()
        {
            int agility = Agi + AgiPower;
            agility = (int)Math.Floor(agility * AgiKaja);
            if (EffectName[0] == "Fan")
            {
                agility = (int)Math.Floor(agility * 1.25);
            }
            return agility;
        }

        public int TrueDef()
        {
            int defense = Def + DefPower;
            defense = (int)Math.Floor(defense * DefKaja);
            if (EffectName[0] == "Fan")
            {
                defense = (int)Math.Floor(defense * 1.25);
            }
            return defense;
        }

        public int TrueMDef()
        {
            int magicDefense = MDef + MDefPower;
            magicDefense = (int)Math.Floor(magicDefense * MDefKaja);
            if (EffectName[0] == "Fan")
            {
                magicDefense = (int)Math.Floor(magicDefense * 1.25);
            }
            return magicDefense;
        }

        public void LoseHP(int loss)
        {
            // A loss larger than HP sets HP to 0 instead of making it negative. A loss equal to HP
            // reaches 0 through the subtraction below.
            if (loss > HP)
            {
                HP = 0;
                return;
            }
            HP = HP - loss;
        }

        public void GainHP(int gain)
        {
            HP = HP + gain;
            // HP is capped at MaxHP, so healing beyond the maximum is lost.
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

        public void LoseMP(int loss)
        {
            if (loss > MP)
            {
                MP = 0;
                return;
            }
            MP = MP - loss;
        }

        /// <summary>
        /// Only the name is cleared; stats, status counters and effects keep their values.
        /// </summary>
        public void Reset()
        {
            name = "";
        }
    }

}

namespace Epiphany_in_Spaaace
{
    class Attack
    {
        public string name;
        public string type; //physical / magical
        public string element; //fire, water, grass, elec, ice, rock, dark, light, none
        public int power;
        /// <summary>
        /// posTarget says which side may be picked. target says which slot is hit, and Reset
        /// defaults it to self (100).
        /// </summary>
        public int posTarget; // 0 = person. 1 = enemy. 2 = anyone
        public int target; // 0 = random 1-4 = individual 100 = self 
        public int special; // 0 = normal 1 = dual 2 = multi 3 = build
        public int MPCost;
        public Attack()
        {
            Reset();
        }
        /// <summary>
        /// SetUp resets first, so target and special always return to their defaults (self and
        /// normal); set them after SetUp if needed.
        /// </summary>
        public void SetUp(string nam, int posT, string phys, string ele, int pow, int cost)
        {
            Reset();
            name = nam;
            posTarget = posT;
            type = phys;
            element = ele;
            power = pow;
            MPCost = cost;
        }

        public void Reset()
        {
            name = "";
            // Type and element default to "Physical" and "None", written with capitals even though
            // the field comments use lower case.
            type = "Physical";
            element = "None";
            power = 0;
            posTarget = 0;
            target = 100;
            special = 0;
            MPCost = 0;
        }
    }
}

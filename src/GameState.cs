/*
 * Keeps screen, menu, story, battle and audio state as public fields. These fields are read and
 * changed elsewhere, for example by LetsMessage, which sets message and finishMessage. The
 * constructor gives every field a starting value: counters start at zero, strings start empty, the
 * choices array gets three empty strings, difficulty is "Normal", music is on, and path entries
 * hold 9999. Score is static, so all instances share one array. DoLoadGame writes saved scores
 * into its first two entries.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Epiphany_in_Spaaace
{
    class GameState
    {
        public int visibleText;
        public int visibleMenu;
        public int visibleCharMenu;
        public int visibleChar;
        public int visibleEnemy;
        public int visibleTitle;
        public int buttonX;
        public int buttonY;
        public int message;
        public int finishMessage;
        public int page;
        public string mode;
        public string subMode;
        public int stage;
        public int refreshMode;
        public int StatusMode;
        public int StatusPage;
        public int whichmenu;
        public string whichMessage;
        public int round;
        public int totalRounds;
        public int[] turn;
        public int currentTurn;
        public int reward;
        public int whichBattle;
        public int extraLives;
        public string BattleMode;
        public int initialize;
        public int BattleMenu;
        public int endlessnight;
        public string description;
        public string difficulty;
        public int controller;
        /// <summary>
        /// Score is static, so each new GameState replaces the shared array with 40 zeros,
        /// including any values DoLoadGame has already stored there.
        /// </summary>
        public static int[] score;
        public int[] path;
        public int currentpath;
        public int[] storyLength;
        public bool backtrack;
        public bool fastforward;
        public int background;
        public string[] choices;
        public int currentsong;
        public int newSong;
        public bool musicOn;
        public bool pressedBack;

        public GameState()
        {
            pressedBack = false;
            musicOn = true;
            currentsong = 0;
            newSong = 0;
            fastforward = false;
            background = 0;
            BattleMenu = 0;
            initialize = 0;
            description = "";
            round = 0;
            totalRounds = 0;
            // Turn has nine slots, all set to 0 by the loop below.
            turn = new int[9];
            score = new int[40];
            backtrack = false;
            choices = new string[3];
            for (int i = 0; i < 3; i++)
            {
                choices[i] = "";
            }
            for (int i = 0; i < 40; i++)
            {
                score[i] = 0;
            }
            for (int i = 0; i < 9; i++)
            {
                turn[i] = 0;
            }
            // Path and storyLength have 150 entries each. These entries are filled by the same
            // loop, so both arrays must keep the same length as its bound.
            path = new int[150];
            storyLength = new int[150];
            for (int i = 0; i < 150; i++)
            {
                // Path entries start at 9999 rather than 0, while storyLength entries start at 0.
                path[i] = 9999;
                storyLength[i] = 0;
            }
            currentpath = 0;
            currentTurn = 0;
            reward = 0;
            extraLives = 0;
            whichBattle = 0;
            whichMessage = "";
            BattleMode = "";
            message = 0;
            finishMessage = 0;
            visibleText = 0;
            visibleMenu = 0;
            visibleChar = 0;
            visibleCharMenu = 0;
            visibleEnemy = 0;
            mode = "";
            subMode = "";
            visibleTitle = 0;
            buttonX = 0;
            buttonY = 0;
            StatusMode = 0;
            StatusPage = 0;
            refreshMode = 0;
            stage = 0;
            page = 0;
            whichmenu = 0;
            endlessnight = 0;
            // Difficulty and controller are the only fields here that start at values other than
            // zero, empty, false or 9999.
            difficulty = "Normal";
            controller = 100;
        }
    }

}

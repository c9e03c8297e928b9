using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Epiphany_in_Spaaace
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        bool GameSaveRequested = false;
        bool GameLoadRequested = false;
        StorageDevice device;

        Song mySong;
        Song mySongB;
        Song mySongC;
        Song mySongD;
        bool playerMusic = false;

        TextBox myTextBox = new TextBox();
        /// <summary>
        /// This array also holds only nulls until each TextBox is created, unlike myTextBox above.
        /// </summary>
        TextBox[] menuDesc = new TextBox[7];

        SpriteFont font;

        /// <summary>
        /// These arrays start with every element null. Each Menu, Character, Monster and Battle
        /// slot must be constructed before use.
        /// </summary>
        Menu[] myMenu = new Menu[15];
        Character[] myChar = new Character[5];
        Monster[] myMonster = new Monster[5];
        Battle[] myBattle = new Battle[6];
        GameState mySys = new GameState();
        quest myquest = new quest();
        Attack myAttack = new Attack(); 

        public Texture2D SpriteBlue;
        public Texture2D SpriteBlack;

        public Texture2D Sprite900x400Box;
        public Texture2D Sprite150x110Box;

        public Texture2D SpriteTextBoxImage;
        public Texture2D SpriteCharBoxImage;
        public Texture2D SpriteTitleImage;
        public Texture2D SpriteMenuBoxImage;
        public Texture2D SpriteMenuSelectSImage;
        public Texture2D SpriteCharSelect;
        public Texture2D SpriteTurnBox;
        public Texture2D SpriteBoxArt;

        public Texture2D SpriteBackGroundMarbled;
        public Texture2D SpriteBackGroundSalmon;

        public Texture2D SpriteButtonA;
        public Texture2D SpriteButtonB;
        public Texture2D SpriteButtonX;
        public Texture2D SpriteButtonY;

        public Texture2D SpritePressA;
        public Texture2D SpriteBegin;
        public Texture2D SpriteExit;
        public Texture2D SpriteInstructions;
        public Texture2D SpritePurchase;

        public Texture2D SpriteChoiceBox;
        public Texture2D SpriteButtonABig ;
        public Texture2D SpriteButtonXBig;
        public Texture2D SpriteButtonYBig;

        public Texture2D WhatWillYouDo;
        public Texture2D SmallDecisionBox;

        public Texture2D SpriteStar1;
        public Texture2D SpriteStar2;
        public Texture2D SpriteStar3;
        public Texture2D SpriteStar4;
        public Texture2D SpriteStar5;

        GamePadState previousGamePadState;

        //Checker for loading first time
        int justStarting = 0;
        GamePadState currentState ;
        string myButton;


        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            // Registered before the device exists, so the back buffer can be set to a native mode
            // when the device is first created rather than reset afterward.
            graphics.PreparingDeviceSettings += new EventHandler<PreparingDeviceSettingsEventArgs>(graphics_PreparingDeviceSettings);

            // The gamer services component must be added here so that base.Update pumps it every
            // frame. The Guide and the storage device selector depend on it.
            Components.Add(new GamerServicesComponent(this));
        }

        void graphics_PreparingDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
        {
            // There is no break, so if the adapter lists several 1280x720 modes (different formats
            // or refresh rates), the last one listed wins. If none match, the default settings
            // stay and the game runs windowed.
            foreach (DisplayMode mode in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
            {
                if (mode.Width == 1280 && mode.Height == 720) //Default resolution is 1280 x 720
                {
                    e.GraphicsDeviceInformation.PresentationParameters.BackBufferFormat = mode.Format;
                    e.GraphicsDeviceInformation.PresentationParameters.BackBufferHeight = mode.Height;
                    e.GraphicsDeviceInformation.PresentationParameters.BackBufferWidth = mode.Width;
                }
            }
        }

        public void MyIntialize()
        {
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // base.Initialize initializes the components and then calls LoadContent. By the time
            // MyIntialize runs, every texture, font and song below is already loaded.
            base.Initialize();

            // Full screen is turned on only when the handler matched a 1280x720 mode, so it never
            // runs full screen at another resolution. It is asked for only now that the window has
            // taken that size: asked for while the device was first made, a display that can't go
            // full screen kept the window at its first 800x480.
            if (GraphicsDevice.PresentationParameters.BackBufferWidth == 1280 && GraphicsDevice.PresentationParameters.BackBufferHeight == 720)
            {
                graphics.IsFullScreen = true;
                graphics.ApplyChanges();
            }

            MyIntialize();
        

        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.

            spriteBatch = new SpriteBatch(GraphicsDevice);
            
            // Asset names resolve under the "Content" root set in the constructor. A name with no
            // matching compiled asset throws a ContentLoadException at startup.
            font = Content.Load<SpriteFont>("Kootenay");

            SpriteBlue = Content.Load<Texture2D>("LBPNG");
            SpriteBlack = Content.Load<Texture2D>("BlackPNG");
            Sprite900x400Box = Content.Load<Texture2D>("900x400Box");
            Sprite150x110Box = Content.Load<Texture2D>("150x110Box");
            SpriteTextBoxImage = Content.Load<Texture2D>("TextBoxImage3");
            SpriteCharBoxImage = Content.Load<Texture2D>("CharBoxImage3");
            SpriteTitleImage = Content.Load<Texture2D>("TitleImage");
            SpriteMenuBoxImage = Content.Load<Texture2D>("MenuBoxImage2");
            SpriteMenuSelectSImage = Content.Load<Texture2D>("MenuSelectSImage");
            SpriteCharSelect = Content.Load<Texture2D>("CharSelect2");
            SpriteTurnBox = Content.Load<Texture2D>("TurnBox");

            SpriteBoxArt = Content.Load<Texture2D>("TitleScreen2");
            SpriteBackGroundMarbled = Content.Load<Texture2D>("marbled background");
            SpriteBackGroundSalmon = Content.Load<Texture2D>("salmon background");

            SpriteStar1 = Content.Load<Texture2D>("starry1");
            SpriteStar2 = Content.Load<Texture2D>("starry2");
            SpriteStar3 = Content.Load<Texture2D>("starry3");
            SpriteStar4 = Content.Load<Texture2D>("starry4");
            SpriteStar5 = Content.Load<Texture2D>("starry5");

            SpriteButtonA = Content.Load<Texture2D>("ButtonA");
            SpriteButtonB = Content.Load<Texture2D>("ButtonB");
            SpriteButtonX = Content.Load<Texture2D>("ButtonX");
            SpriteButtonY = Content.Load<Texture2D>("ButtonY");

            SpritePressA = Content.Load<Texture2D>("PressA");
            SpriteButtonABig = Content.Load<Texture2D>("ButtonABig");
            SpriteButtonXBig = Content.Load<Texture2D>("ButtonXBig");
            SpriteButtonYBig = Content.Load<Texture2D>("ButtonYBig");

            SpriteBegin = Content.Load<Texture2D>("Begin");
            SpriteExit = Content.Load<Texture2D>("Exit");
            SpriteInstructions = Content.Load<Texture2D>("Instructions");
            SpritePurchase = Content.Load<Texture2D>("Buy");

            SpriteChoiceBox = Content.Load<Texture2D>("ChoiceBox"); 
            WhatWillYouDo = Content.Load<Texture2D>("WhatWillYouDo");
            SmallDecisionBox = Content.Load<Texture2D>("SmallDecisionBox");

            // Loading a Song does not start playback. Music plays only when a song is handed to
            // MediaPlayer.
            mySong = Content.Load<Song>("Menuet");
            mySongB = Content.Load<Song>("Mozart sonata");

            mySongC = Content.Load<Song>("Sonata 13");
            mySongD = Content.Load<Song>("Sonata 14");

        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

            // Game logic runs before base.Update, so components such as gamer services are updated
            // after this frame's game state changes.
            UpdateInfo();

            base.Update(gameTime);
        }

    }
}

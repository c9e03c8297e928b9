using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Epiphany_in_Spaaace.Tests
{
    /// <summary>
    /// Runs the real Game1 as Program.Main does, with a script that plays the controller stand-in.
    /// The script yields a number of frames to wait, or a nested script. Frames are counted in
    /// Draw, which runs once per pass of the game loop, after SDL has read the pad.
    /// </summary>
    sealed class GameSession : DrawableGameComponent
    {
        /// <summary>
        /// While no pad is claimed the game reads one pad a frame in turn, so a press is held long
        /// enough for every pad to be read once.
        /// </summary>
        const int HoldFrames = 6;

        public new readonly Game1 Game;
        public IntPtr Pad { get; private set; }
        /// <summary>
        /// False when the game ended itself before the script ran out.
        /// </summary>
        public bool ScriptFinished { get; private set; }

        /// <summary>
        /// Every game stays referenced: collected, its window's finalizer would tear down SDL state
        /// that the next game in this process still uses.
        /// </summary>
        static readonly List<Game1> games = new List<Game1>();

        readonly Stack<IEnumerator> steps = new Stack<IEnumerator>();
        readonly List<IntPtr> pads = new List<IntPtr>();
        int wait;
        Exception failure;

        GameSession(Game1 game, Func<GameSession, IEnumerable> script)
            : base(game)
        {
            Game = game;
            steps.Push(Steps(script).GetEnumerator());
        }

        public static GameSession Play(Func<GameSession, IEnumerable> script)
        {
            Game1 game = new Game1();
            games.Add(game);
            GameSession session = new GameSession(game, script);
            game.Components.Add(session);
            try
            {
                game.Run();
            }
            finally
            {
                session.pads.ForEach(VirtualPad.Detach);
                // A test may make the game full; the next game starts unpaid again.
                Guide.IsTrialMode = true;
            }
            if (session.failure != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(session.failure).Throw();
            }
            return session;
        }

        IEnumerable Steps(Func<GameSession, IEnumerable> script)
        {
            Pad = AttachPad();
            yield return HoldFrames;
            yield return script(this);
            ScriptFinished = true;
        }

        public override void Draw(GameTime gameTime)
        {
            try
            {
                while (wait == 0 && steps.Count > 0)
                {
                    IEnumerator step = steps.Peek();
                    if (!step.MoveNext())
                    {
                        steps.Pop();
                    }
                    else if (step.Current is int frames)
                    {
                        wait = frames;
                    }
                    else
                    {
                        steps.Push(((IEnumerable)step.Current).GetEnumerator());
                    }
                }
                if (steps.Count == 0)
                {
                    Game.Exit();
                }
            }
            catch (Exception e)
            {
                failure = e;
                steps.Clear();
                Game.Exit();
            }
            if (wait > 0)
            {
                wait--;
            }
        }

        public IntPtr AttachPad()
        {
            IntPtr pad = VirtualPad.Attach();
            pads.Add(pad);
            return pad;
        }

        public void DetachPad(IntPtr pad)
        {
            VirtualPad.Detach(pad);
            pads.Remove(pad);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
        }

        public GameState Sys
        {
            get { return Field<GameState>("mySys"); }
        }

        public TextBox Box
        {
            get { return Field<TextBox>("myTextBox"); }
        }

        public IEnumerable Press(string control)
        {
            return Press(control, Pad);
        }

        public IEnumerable Press(string control, IntPtr pad)
        {
            VirtualPad.Press(pad, control);
            yield return HoldFrames;
            VirtualPad.Release(pad, control);
            yield return HoldFrames;
        }

        /// <summary>
        /// Presses each control in turn.
        /// </summary>
        public IEnumerable Presses(params string[] controls)
        {
            foreach (string control in controls)
            {
                yield return Press(control);
            }
        }

        /// <summary>
        /// A on the title: the story starts at page 0.
        /// </summary>
        public IEnumerable StartStory()
        {
            yield return Press("A");
            Assert.Equal("Playing", Sys.mode);
            Assert.Equal(0, Sys.page);
        }

        /// <summary>
        /// Presses A until the page being read is left.
        /// </summary>
        public IEnumerable ReadToEnd()
        {
            int page = Sys.page;
            for (int presses = 0; Sys.mode == "Playing" && Sys.page == page; presses++)
            {
                Assert.True(presses < 30, "page " + page + " never ended");
                yield return Press("A");
            }
        }

        /// <summary>
        /// Reads each story page to its end and takes the given choice on each decision page, by
        /// its button: Y, X or A.
        /// </summary>
        public IEnumerable Choose(params string[] choices)
        {
            foreach (string choice in choices)
            {
                if (Sys.mode == "Playing")
                {
                    yield return ReadToEnd();
                }
                Assert.Equal("Decision", Sys.mode);
                yield return Press(choice);
            }
        }
    }
}

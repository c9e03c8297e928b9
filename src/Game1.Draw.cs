/*
 * Renders each frame inside one sprite batch. In "Title" mode it draws fixed title-screen sprites.
 * In any other mode it draws a starfield chosen by the background index, then either the dialogue
 * text box with its prompt or, in "Decision" mode, a menu of two or three choices. DrawDecision
 * draws into the batch that Draw has already begun, so it must run between Begin and End.
 */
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
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        protected override void Draw(GameTime gameTime)
        {
            // With the default deferred batch, sprites are only sent to the device at End, so
            // clearing after Begin still leaves them on top of the black fill.
            spriteBatch.Begin();
            graphics.GraphicsDevice.Clear(Color.Black);

            if (mySys.mode == "Title")
            {
                spriteBatch.Draw(SpriteBoxArt, new Vector2(130, 75), Color.White);

                spriteBatch.Draw(SpriteInstructions, new Vector2(900, 300), Color.White);

                // The purchase option is shown only while the game runs in trial mode.
                if(Guide.IsTrialMode == true)
                    spriteBatch.Draw(SpritePurchase, new Vector2(650, 350), Color.White);

                spriteBatch.Draw(SpriteExit, new Vector2(945, 350), Color.White);

                spriteBatch.Draw(SpriteBegin, new Vector2(900, 400), Color.White);
            }
            else
            {
                // Indices 0 and 1 both draw SpriteStar1, and any value outside 0–5 draws no
                // background, leaving the black clear colour.
                switch (mySys.background)
                {
                    case 0: spriteBatch.Draw(SpriteStar1, new Vector2(0, 0), Color.White); break;
                    case 1: spriteBatch.Draw(SpriteStar1, new Vector2(0, 0), Color.White); break;
                    case 2: spriteBatch.Draw(SpriteStar2, new Vector2(0, 0), Color.White); break;
                    case 3: spriteBatch.Draw(SpriteStar3, new Vector2(0, 0), Color.White); break;
                    case 4: spriteBatch.Draw(SpriteStar4, new Vector2(0, 0), Color.White); break;
                    case 5: spriteBatch.Draw(SpriteStar5, new Vector2(0, 0), Color.White); break;
                }

                if (mySys.mode != "Decision")
                {
                    // While fast-forwarding, only the background is drawn, with no text box or
                    // "press A" prompt.
                    if (!mySys.fastforward)
                    {
                        DrawTextBox();
                        spriteBatch.Draw(SpritePressA, new Vector2(455, 562), Color.White);
                    }
                }
                else
                    DrawDecision();
            }

            spriteBatch.End();
            base.Draw(gameTime);
        }

        public void DrawDecision()
        {
            Vector2 pos = new Vector2(130, 75);

            // A non-empty third choice selects the tall layout with three rows; an empty one gives
            // the smaller two-row box. Rows are 151 pixels apart (boxes at 75, 226, 377), with
            // each row's text 52 pixels below its box top.
            if (mySys.choices[2] != "")
            {
                spriteBatch.Draw(SpriteTextBoxImage, pos, Color.White);

                spriteBatch.Draw(SpriteChoiceBox, new Vector2(130, 226), Color.White);

                spriteBatch.Draw(SpriteChoiceBox, new Vector2(130, 377), Color.White);

                spriteBatch.DrawString(font, mySys.choices[2],
                    new Vector2(300, 429), Color.White);

                spriteBatch.Draw(this.SpriteButtonABig, new Vector2(190, 426), Color.White);
            }
            else
            {
                spriteBatch.Draw(SmallDecisionBox, pos, Color.White);

                spriteBatch.Draw(SpriteChoiceBox, new Vector2(130, 226), Color.White);
            }

            spriteBatch.DrawString(font, mySys.choices[0],
                new Vector2(300, 127), Color.White);

            spriteBatch.DrawString(font, mySys.choices[1],
                new Vector2(300, 278), Color.White);

            spriteBatch.Draw(this.SpriteButtonYBig, new Vector2(190, 124), Color.White);

            spriteBatch.Draw(this.SpriteButtonXBig, new Vector2(190, 275), Color.White);

            // This prompt takes the same spot as the "press A" sprite in Draw.
            spriteBatch.Draw(this.WhatWillYouDo, new Vector2(455, 562), Color.White);

        }
    }
}

/*
 * Checks the game's text wrapping, text box, menu cursor and character stats. Tests that wrap text
 * with the game's font run as GameSession scripts and reach the running game's private boxes and
 * menus by reflection; TextBox, Menu and Character tests build the objects on their own and call
 * them directly.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Epiphany_in_Spaaace.Tests
{
    /// <summary>
    /// The rules the jobs rest on: FitBoxReal's wrapping, the text box, menu navigation and the
    /// party's stats.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// The story's text box with FitBoxReal, and a menu's description box with FitBoxReal(int),
        /// which wraps the same way.
        /// </summary>
        static (TextBox box, Action fit)[] Fits(GameSession game)
        {
            // Pairing each box with its own wrap call lets one loop body run the same checks on
            // both; menuDesc[0] goes with the 0 passed to FitBoxReal.
            return new (TextBox, Action)[] { (game.Box, () => game.Game.FitBoxReal()), (game.Field<TextBox[]>("menuDesc")[0], () => game.Game.FitBoxReal(0)) };
        }

        [Fact]
        public void FitBoxRealCutsEachLineAtTheLastSpaceThatFitsTheBoxAndAWordWiderThanTheBoxWhereItOverflows()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                // The only yield, which makes Script an iterator; everything after it runs in a
                // later Draw of the running game.
                yield return 1;
                SpriteFont font = game.Field<SpriteFont>("font");
                // Sixty words, where every third is interplanetary and the rest are ship1, ship2,
                // ship4 and so on, enough to fill more than two rows.
                string paragraph = string.Join(" ", Enumerable.Range(0, 60).Select(i => i % 3 == 0 ? "interplanetary" : "ship" + i));
                TextBox box = game.Box;
                box.Change(paragraph);
                game.Game.FitBoxReal();

                // The 445-pixel box holds (445 - 10) / 39 rows.
                Assert.Equal(11, box.maxLines);
                string[] lines = box.line.TakeWhile(line => line != "").ToArray();
                Assert.True(lines.Length > 2);
                // Joining the rows with single spaces gives the paragraph back, so rows break only
                // at spaces and no word is lost or split.
                Assert.Equal(paragraph, string.Join(" ", lines));
                // The usable width is the box's span less 15 pixels.
                int width = box.myX2 - box.myX1 - 15;
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    Assert.True(font.MeasureString(lines[i]).X <= width);
                    // Each row but the last fits, and the same row with the next row's first word
                    // added would not, so every break falls at the last space that fits.
                    Assert.True(font.MeasureString(lines[i] + " " + lines[i + 1].Split(' ')[0]).X > width);
                }

                // Twelve copies of interplanetary with no space between them, a word that cannot
                // fit on any row whole.
                string word = string.Concat(Enumerable.Repeat("interplanetary", 12));
                foreach ((TextBox wide, Action fit) in Fits(game))
                {
                    wide.Change("ship " + word + " end");
                    fit();
                    string[] cut = wide.line.TakeWhile(line => line != "").ToArray();
                    Assert.Equal("ship", cut[0]);
                    // ship stays alone on row 0; the long word is cut across the following rows,
                    // so concatenating them without spaces gives the word and " end" back.
                    Assert.Equal(word + " end", string.Concat(cut.Skip(1)));
                    // Both boxes are held to the story box's width here.
                    Assert.All(cut, line => Assert.True(font.MeasureString(line).X <= width));
                }
            }
        }

        [Fact]
        public void FitBoxRealPutsABlankRowBetweenParagraphsButNoneAtTheTopOfAScreenAndStartsOnlyTheFirstAtEndSpot()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                yield return 1;
                TextBox box = game.Box;
                box.Change("p0", "p1", "p2", "p3", "p4", "p5", "p6");
                game.Game.FitBoxReal();

                // With maxLines 11, p0 to p5 fill rows 0 to 10 with a blank row after each but the
                // last; p6 falls on row 11, the top of the second screen, so no blank row goes
                // before it.
                Assert.Equal(new[] { "p0", "", "p1", "", "p2", "", "p3", "", "p4", "", "p5", "p6", "" }, box.line.Take(13));

                foreach ((TextBox paragraphs, Action fit) in Fits(game))
                {
                    paragraphs.Change("p0 first", "p1 second");
                    // endSpot 3 drops the first three characters of the first paragraph only: "p0
                    // " goes, leaving first, while p1 second stays whole.
                    paragraphs.endSpot = 3;
                    fit();
                    Assert.Equal(new[] { "first", "p1 second" }, paragraphs.line.Where(line => line != ""));
                }
            }
        }

        [Fact]
        public void ChangeReplacesEveryPageAndPlacesTheBoxAndResetBoxClearsIt()
        {
            TextBox box = new TextBox();
            // Twelve pages and then two: the second Change blanks pages 2 onward instead of
            // keeping the old ones.
            box.Change("a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l");
            box.Change("one", "two");

            Assert.Equal(new[] { "one", "two" }, box.text.TakeWhile(page => page != ""));
            Assert.All(box.text.Skip(2), page => Assert.Equal("", page));
            Assert.Equal(new[] { 132, 75, 1130, 520 }, new[] { box.myX1, box.myY1, box.myX2, box.myY2 });

            // A leftover row and scroll values give ResetBox something to clear.
            box.line[3] = "left over";
            box.startLine = 11;
            box.maxLines = 11;
            box.ResetBox();

            Assert.All(box.text, page => Assert.Equal("", page));
            Assert.All(box.line, line => Assert.Equal("", line));
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, new[] { box.startLine, box.maxLines, box.myX1, box.myY1, box.myX2, box.myY2 });
        }

        [Fact]
        public void MenuControlWrapsUpAndDownWithinTheFilledRows()
        {
            Menu menu = new Menu();
            menu.UpDown("Stage 1", "Stage 2", "Stage 3");

            // Up from row 0 wraps to row 2, the last of the three filled rows, and Down from there
            // wraps back to 0.
            menu.MenuControl("Up");
            Assert.Equal(2, menu.current[0]);
            menu.MenuControl("Down");
            Assert.Equal(0, menu.current[0]);
            menu.MenuControl("Down");
            // A on row 1 sets myChoice to that row's text and myChoiceVar to its index; B then
            // sets myChoice to Cancel.
            menu.MenuControl("A");
            Assert.Equal("Stage 2", menu.myChoice);
            Assert.Equal(1, menu.myChoiceVar);
            menu.MenuControl("B");
            Assert.Equal("Cancel", menu.myChoice);
            // A text menu has one column, so Left and Right stay put.
            menu.MenuControl("Right");
            Assert.Equal(new[] { 1, 0 }, menu.current);
        }

        [Fact]
        public void MenuControlMovesBetweenVisualColumnsOntoTheShorterColumnsLastRow()
        {
            Menu menu = new Menu();
            menu.VisualMode(0, 5, 2);
            // From row 4 of column 0, Right moves to column 1 and lands on row 1, the last row
            // that column has; Left keeps row 1.
            menu.current[0] = 4;

            menu.MenuControl("Right");
            Assert.Equal(new[] { 1, 1 }, menu.current);
            menu.MenuControl("Left");
            Assert.Equal(new[] { 1, 0 }, menu.current);
        }

        [Fact]
        public void AnyButtonMovesAVisualMenusCursorOffTheDefeated()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                // No message is up on the title, so the claimed pad's presses reach the menu;
                // Start there does nothing else.
                Menu menu = game.Field<Menu[]>("myMenu")[0];
                // Only Bat is given HP; after Start the cursor leaves row 0, Slime's, for row 1,
                // Bat's.
                Monster[] monsters = game.Field<Monster[]>("myMonster");
                monsters[0].name = "Slime";
                monsters[1].name = "Bat";
                monsters[1].HP = 5;
                menu.VisualMode(0, 2, 4);
                yield return game.Press("Start");
                Assert.Equal(new[] { 1, 0 }, menu.current);

                // With character 0 at 0 HP, the menu in mode 1 ends with its cursor on column 1,
                // and the title screen is unchanged.
                game.Field<Character[]>("myChar")[0].HP = 0;
                menu.VisualMode(1, 2, 4);
                yield return game.Press("Start");
                Assert.Equal(new[] { 1, 1 }, menu.current);
                Assert.Equal("Title", game.Sys.mode);
            }
        }

        [Fact]
        public void InitiateCharScalesTheBaseStatsByTheLevel()
        {
            Character molly = new Character();
            molly.InitiateChar("Molly", 3);

            // 1 + 0.2 x 3 = 1.6, rounded down: MaxHP 30 -> 48, MaxMP 6 -> 9, Str 9 -> 14.
            Assert.Equal(new[] { 48, 9, 14, 11, 11, 8, 6 }, new[] { molly.MaxHP, molly.MaxMP, molly.Str, molly.Mag, molly.Agi, molly.Def, molly.MDef });
            Assert.Equal(new[] { 48, 9 }, new[] { molly.HP, molly.MP });

            // A name with no stats of its own scales the ones already there.
            molly.InitiateChar("Stranger", 1);
            // Stranger's level-1 factor is 1 + 0.2 = 1.2, applied to the MaxHP of 48 already set:
            // 57.6 rounds down to 57.
            Assert.Equal(57, molly.MaxHP);
        }
    }
}

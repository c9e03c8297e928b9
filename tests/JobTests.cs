/*
 * Each test hands GameSession.Play a local iterator that drives the running Game1 with presses on
 * the virtual pad, and checks the game's private state between them. Play runs the game loop until
 * the script ends or the game exits, then rethrows any assertion that failed inside the script, so
 * a failed check fails the test. Each yielded press is held and then released before the next
 * statement runs, so every assertion sees the effect of a finished press.
 */
using System.Collections;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Epiphany_in_Spaaace.Tests
{
    /// <summary>
    /// One test a job of the game, each through the real Game1 and the controller stand-in.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void ReadAPageScreenByScreenToItsDecision()
        {
            // The lambda only hands over the local iterator, so none of Script's statements run
            // until the session's Draw steps through it inside the game loop.
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                yield return game.StartStory();
                Assert.StartsWith("The year is 2801 SY.", game.Box.line[0]);
                // lastLine is the index of the last non-empty row of the wrapped page; with
                // maxLines it fixes how many screens the page takes.
                int maxLines = game.Box.maxLines;
                int lastLine = System.Array.FindLastIndex(game.Box.line, line => line != "");
                // For example, with maxLines 11 and the last text on row 25, the screens start at
                // rows 0, 11 and 22, and the third A ends the page: 25 / 11 + 1 = 3.
                int screens = 0;
                while (game.Sys.page == 0)
                {
                    // Each A shows the next screen, so after n presses the top row is n times
                    // maxLines.
                    Assert.Equal(screens * maxLines, game.Box.startLine);
                    yield return game.Press("A");
                    screens++;
                }
                // The page ends on the A that would show a screen with no text.
                Assert.Equal(lastLine / maxLines + 1, screens);
                // Leaving page 0 lands on its decision, page 10000, whose third choice is blank.
                Assert.Equal("Decision", game.Sys.mode);
                Assert.Equal(10000, game.Sys.page);
                Assert.Equal(new[] { "Get up.", "Hit the snooze button.", "" }, game.Sys.choices);
            }
        }

        [Fact]
        public void ChoicesLeadToTheirPagesAndAnEndingReturnsToTheTitle()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                yield return game.StartStory();
                yield return game.Choose("Y");
                Assert.Equal(38, game.Sys.page);
                // B on page 38's first screen steps back to decision 10000, where X takes the
                // other branch, to page 2.
                yield return game.Press("B");
                yield return game.Press("X");
                Assert.Equal(2, game.Sys.page);
                yield return game.Choose("Y");
                Assert.Equal(3, game.Sys.page);
                yield return game.Choose("A");
                Assert.Equal(7, game.Sys.page);
                // B on page 7's first screen goes back to its decision, 10002, and X there leads
                // to page 6, whose end returns to the title.
                yield return game.Press("B");
                Assert.Equal(10002, game.Sys.page);
                yield return game.Press("X");
                Assert.Equal(6, game.Sys.page);
                yield return game.ReadToEnd();
                Assert.Equal("Title", game.Sys.mode);
            }
        }

        [Fact]
        public void BackScrollsOneScreenOrStepsBackAlongThePath()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                yield return game.StartStory();
                // A scrolls one screen down and B scrolls back up, both by maxLines rows.
                yield return game.Press("A");
                Assert.Equal(game.Box.maxLines, game.Box.startLine);
                yield return game.Press("B");
                Assert.Equal(0, game.Box.startLine);
                // The first page of the path, at its top, has nowhere to go back to.
                yield return game.Press("B");
                Assert.Equal(0, game.Sys.page);
                Assert.Equal("Playing", game.Sys.mode);

                // lastScreen keeps the top row of the last screen shown before the A that left
                // page 0.
                int lastScreen = 0;
                while (game.Sys.page == 0)
                {
                    lastScreen = game.Box.startLine;
                    yield return game.Press("A");
                }
                yield return game.Press("X");
                Assert.Equal(2, game.Sys.page);
                // B on page 2's first screen returns to decision 10000 with its choices; a second
                // B goes back into page 0 at the screen it was left from, not at its top.
                yield return game.Press("B");
                Assert.Equal("Decision", game.Sys.mode);
                Assert.Equal("Get up.", game.Sys.choices[0]);
                yield return game.Press("B");
                Assert.Equal(0, game.Sys.page);
                Assert.Equal("Playing", game.Sys.mode);
                Assert.Equal(lastScreen, game.Box.startLine);
            }
        }

        [Fact]
        public void RewindGoesBackToThePreviousDecision()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                yield return game.StartStory();
                // X on decision 10000 leads to page 2, and Y on the next decision, 10001, leads to
                // page 3.
                yield return game.Choose("X", "Y");
                Assert.Equal(3, game.Sys.page);
                // LeftShoulder from page 3 returns to the decision just taken, 10001, with 9999 in
                // path[4]; LeftTrigger then goes back one more decision, leaving currentpath at 1
                // and 9999 in path[2] and path[3].
                yield return game.Press("LeftShoulder");
                Assert.Equal("Decision", game.Sys.mode);
                Assert.Equal(10001, game.Sys.page);
                Assert.Equal(9999, game.Sys.path[4]);
                yield return game.Press("LeftTrigger");
                Assert.Equal(10000, game.Sys.page);
                Assert.Equal(1, game.Sys.currentpath);
                Assert.Equal(new[] { 9999, 9999 }, new[] { game.Sys.path[2], game.Sys.path[3] });
            }
        }

        [Fact]
        public void FastForwardSkipsToTheNextDecisionExceptOnPagesThatRefuseIt()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                yield return game.StartStory();
                // RightTrigger on page 0 skips its remaining screens to decision 10000;
                // RightShoulder does the same from page 2 to decision 10001.
                yield return game.Press("RightTrigger");
                Assert.Equal(10000, game.Sys.page);
                yield return game.Press("X");
                yield return game.Press("RightShoulder");
                Assert.Equal(10001, game.Sys.page);
                yield return game.Press("Y");
                yield return game.Press("RightTrigger");
                Assert.Equal(10002, game.Sys.page);
                yield return game.Press("Y");
                // Page 4 refuses the skip: the game stays on it, still Playing, with fastforward
                // off.
                yield return game.Press("RightTrigger");
                Assert.Equal(4, game.Sys.page);
                Assert.Equal("Playing", game.Sys.mode);
                Assert.False(game.Sys.fastforward);
            }
        }

        [Fact]
        public void BackTwiceInARowReturnsToTheTitle()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                yield return game.StartStory();
                // The A between the first two Backs breaks the pair, so the game stays Playing;
                // only the final Back, coming right after another, goes to the title.
                yield return game.Presses("Back", "A", "Back");
                Assert.Equal("Playing", game.Sys.mode);
                yield return game.Press("Back");
                Assert.Equal("Title", game.Sys.mode);
            }
        }

        [Fact]
        public void InstructionsShowTheControlsThenTheTitle()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                // Y on the title opens page 9000, whose text lists the controls; reading it to its
                // end returns to the title.
                yield return game.Press("Y");
                Assert.Equal("Playing", game.Sys.mode);
                Assert.Equal(9000, game.Sys.page);
                Assert.Equal("---Controls---", game.Box.text[1]);
                Assert.Equal("A = Proceed.", game.Box.text[2]);
                yield return game.ReadToEnd();
                Assert.Equal("Title", game.Sys.mode);
            }
        }

        [Fact]
        public void PurchaseWithNobodyAbleToBuyShowsTheFailureMessageAndTheFullGameHasNoOffer()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                // X on the trial's title opens page 9001; with no gamer signed in on any pad, the
                // game shows its purchase failure text.
                yield return game.Press("X");
                Assert.Equal("Playing", game.Sys.mode);
                Assert.Equal(9001, game.Sys.page);
                Assert.Equal("Sorry, the active gamer profile can not purchase marketplace content. Please sign in with an appropriate profile and try again.", game.Box.text[0]);
                yield return game.ReadToEnd();
                Assert.Equal("Title", game.Sys.mode);

                // Once the game is full, X on the title leaves it on the title. Play's finally
                // sets IsTrialMode back to true for the next test.
                Guide.IsTrialMode = false;
                yield return game.Press("X");
                Assert.Equal("Title", game.Sys.mode);
            }
        }

        [Fact]
        public void TrialGateLeadsToThePurchasePromptUntilTheGameIsFull()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                yield return game.StartStory();
                // X on decisions 10000 and 10001 leads to page 10, which refuses RightTrigger; its
                // end in the trial goes to page 95.
                yield return game.Choose("X", "X");
                Assert.Equal(10, game.Sys.page);
                yield return game.Press("RightTrigger");
                Assert.Equal(10, game.Sys.page);
                Assert.False(game.Sys.fastforward);
                yield return game.ReadToEnd();
                Assert.Equal(95, game.Sys.page);

                // Back to page 10's last screen, where A finishes it again in the full game.
                yield return game.Press("B");
                Assert.Equal(10, game.Sys.page);
                // The change takes effect on the next A, which now leaves page 10 for decision
                // 10005 instead of page 95.
                Guide.IsTrialMode = false;
                yield return game.Press("A");
                Assert.Equal(10005, game.Sys.page);
            }
        }

        [Fact]
        public void MusicFollowsTheStorySectionAndDecisionsKeepTheSong()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                // Assert.Same compares by reference, so the playing song must be the very Song
                // object held in the game's field.
                Song Playing() => MediaPlayer.Queue.ActiveSong;

                Assert.Same(game.Field<Song>("mySong"), Playing());
                yield return game.StartStory();
                Assert.Same(game.Field<Song>("mySongB"), Playing());
                yield return game.Choose("Y");
                Assert.Equal(38, game.Sys.page);
                Assert.Same(game.Field<Song>("mySongC"), Playing());
                // Going back from page 38 to decision 10000 keeps page 38's song; the page reached
                // with X brings mySongB back.
                yield return game.Press("LeftTrigger");
                Assert.Equal(10000, game.Sys.page);
                Assert.Same(game.Field<Song>("mySongC"), Playing());
                yield return game.Press("X");
                Assert.Same(game.Field<Song>("mySongB"), Playing());
                yield return game.Choose("X");
                // In the trial, page 10's end reaches page 95, which plays mySongD.
                yield return game.ReadToEnd();
                Assert.Equal(95, game.Sys.page);
                Assert.Same(game.Field<Song>("mySongD"), Playing());
            }
        }

        [Fact]
        public void BOnTheTitleEndsTheProgram()
        {
            GameSession session = GameSession.Play(game => Script(game));

            // The game ended before the script ran out, so Steps never reached the line that sets
            // ScriptFinished.
            Assert.False(session.ScriptFinished);

            IEnumerable Script(GameSession game)
            {
                yield return game.Press("B");
                // A wait long enough that the game must exit first; if B did not end the program,
                // the wait would run out, the script would finish and ScriptFinished would be
                // true.
                yield return 600;
            }
        }

        [Fact]
        public void TheFirstPadPressedIsClaimedUntilItIsUnplugged()
        {
            GameSession.Play(game => Script(game));

            IEnumerable Script(GameSession game)
            {
                // A second pad beside the session's own; the six-frame wait lets the game loop
                // read SDL's events and see it before it is pressed.
                System.IntPtr second = game.AttachPad();
                yield return 6;
                yield return game.Press("A", second);
                // A on the second pad claims it as controller 2 and starts the story, and the
                // first pad's A that follows scrolls nothing.
                Assert.Equal(2, game.Sys.controller);
                Assert.Equal(0, game.Sys.page);
                yield return game.Press("A");
                Assert.Equal(0, game.Box.startLine);

                game.DetachPad(second);
                yield return 6;
                // Unplugging the claimed pad drops the claim, seen as a controller value above
                // 100; the first pad's next A claims it as controller 1 and, with the story
                // already open, scrolls one screen.
                Assert.True(game.Sys.controller > 100);
                yield return game.Press("A");
                Assert.Equal(1, game.Sys.controller);
                Assert.Equal(game.Box.maxLines, game.Box.startLine);
            }
        }
    }
}

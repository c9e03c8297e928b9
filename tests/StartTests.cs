/*
 * Runs a scripted game session and, once the script resumes after its first yield, checks the
 * title mode, the first party member's starting stats and the playing song.
 */
using System.Collections;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Epiphany_in_Spaaace.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstFramesShowTheTitleWithThePartyBuiltAndTheTitleSongPlaying()
        {
            GameSession.Play(Script);

            IEnumerable Script(GameSession game)
            {
                yield return 5;
                Assert.Equal("Title", game.Sys.mode);
                Character molly = game.Field<Character[]>("myChar")[0];
                Assert.Equal("Molly", molly.name);
                Assert.Equal(1, molly.LV);
                Assert.Equal(36, molly.MaxHP);
                // Assert.Same requires the very Song object held in the mySong field, not merely
                // an equal one.
                Assert.Same(game.Field<Song>("mySong"), MediaPlayer.Queue.ActiveSong);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            }
        }
    }
}

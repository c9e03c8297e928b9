using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace Epiphany_in_Spaaace
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        // Contains the minimum amount of data required to save a game.
        [Serializable]
        public struct SaveGameData
        {
            /// <summary>
            /// XmlSerializer writes these public fields; Count is meant to equal Score.Length, but
            /// nothing enforces that after a load.
            /// </summary>
            public int[] Score;
            public int Count;

            /// <summary>
            /// Every score slot starts at zero, so an unset entry is saved as 0.
            /// </summary>
            public SaveGameData(int count)
            {
                Score = new int[count];
                Count = count;
            }
        }

        // Creates an empty save file if none exists yet.
        static void DoCreate(StorageDevice device)
        {
            // Open a storage container
            StorageContainer container = device.OpenContainer("StorageDemo");

            // Get the path of the save game
            string filename = Path.Combine(container.Path, "Molly.sav");

            // Check to see whether the save exists.
            if (!File.Exists(filename))
            {
                // Create the file.
                FileStream stream = File.Create(filename);
                stream.Close();
            }

            // Dispose the container, to commit changes.
            container.Dispose();
        }


        // Checks whether the player is allowed to purchase content.
        public static bool CanPlayerBuyGame(PlayerIndex player)
        {
            // Look up the gamer in the current collection
            SignedInGamer gamer = Gamer.SignedInGamers[player];

            // Confirm that the gamer is present
            if (gamer == null)
            {
                // No gamer is signed in at this index, so report false instead of reading
                // privileges.
                return false;
            }

            // Check to see if our gamer is signed in
            if (!gamer.IsSignedInToLive)
            {
                // Not signed in, hence we can't do anything.
                return false;
            }

            // The gamer is signed in, do they have enough privileges to purchase content?
            return gamer.Privileges.AllowPurchaseContent;
        }


        // Saves player scores to the storage medium.
        private static void DoSaveGame(StorageDevice device)
        {
            // Create the data to save.
            SaveGameData data = new SaveGameData(40);
            // Only the first two slots get values. The other 38 are still written to the file as
            // zeros.
            data.Score[0] = 4200;
            data.Score[1] = 3000;

            // Open a storage container.
            StorageContainer container = device.OpenContainer("StorageDemo");

            // Get the path of the save game
            string filename = Path.Combine(container.Path, "Molly.sav");

            // Open the file, creating it if necessary
            FileStream stream = File.Open(filename, FileMode.OpenOrCreate);

            // Convert the object to XML data and put it in the stream
            XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
            // The whole struct is written, so the file always holds all 40 scores plus Count.
            serializer.Serialize(stream, data);

            // Close the file
            stream.Close();

            // Dispose the container, to commit changes.
            container.Dispose();
        }

        // Loads player scores from the storage medium.
        private void DoLoadGame(StorageDevice device)
        {


            // Open a storage container.
            StorageContainer container = device.OpenContainer("StorageDemo");

            // Get the path of the save game
            string filename = Path.Combine(container.Path, "Molly.sav");

            // Check to see whether the save exists.
            if (!File.Exists(filename))
            {
                // If not, we can't do anything further.
                container.Dispose();
                return;
            }

            // Open the file
            FileStream stream = File.Open(filename, FileMode.OpenOrCreate, FileAccess.Read);

            // Read the data from the file
            XmlSerializer serializer = new
            XmlSerializer(typeof(SaveGameData));
            // The array length comes from the elements in the file, not from the SaveGameData
            // constructor.
            SaveGameData data = (SaveGameData)serializer.Deserialize(stream);

            // Close the file
            stream.Close();

            // Dispose the container, to close the file so that no one else can use it.
            container.Dispose();

            // GameState.score is allocated only by the GameState constructor, so one must have
            // been built before a load. Only the first two scores are copied back.
            GameState.score[0] = data.Score[0];
            GameState.score[1] = data.Score[1];

        }


        // Callback function that receives the result of our device selector request.
        void GetDevice(IAsyncResult result)
        {
            // This finishes the selector started asynchronously, and the device is kept in a field
            // for later saves and loads.
            device = Guide.EndShowStorageDeviceSelector(result);

            // Save takes priority when both flags are set. A cancelled selector gives no device,
            // and IsConnected is checked because the device can be removed after it is chosen.
            if (GameSaveRequested && device != null && device.IsConnected)
            {
                DoSaveGame(device);
            }
            else if (GameLoadRequested && device != null && device.IsConnected)
            {
                DoLoadGame(device);
            }

        }

        /// <summary>
        /// The message flag is raised and finishMessage cleared only after FitBoxReal has run.
        /// </summary>
        public void LetsMessage()
        {
            FitBoxReal();
            mySys.message = 1;
            mySys.finishMessage = 0;
        }
    }
}

// Stand-in for XNA's Microsoft.Xna.Framework.Storage, which MonoGame does not have. A storage
// device is this machine's disk: each container is a folder under the user's local data folder.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        public bool IsConnected
        {
            get { return true; }
        }

        public StorageContainer OpenContainer(string name)
        {
            return new StorageContainer(name);
        }
    }

    public class StorageContainer : IDisposable
    {
        public string Path { get; }

        internal StorageContainer(string name)
        {
            Path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), name);
            Directory.CreateDirectory(Path);
        }

        /// <summary>
        /// Files are written straight to disk, so there is nothing left to commit.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

// Stand-in for the NCMB SDK (NIFCLOUD mobile backend, namespace NCMB): a file kept by the
// replacement backend (see NCMBFileStore). The work is done at once; callbacks come on the frame loop.
using System;
using System.IO;

namespace NCMB
{
    public class NCMBFile
    {
        private readonly string name;
        private byte[] data;
        private string storedPath;

        public NCMBFile(string fileName, byte[] fileData)
        {
            name = fileName;
            data = fileData;
        }

        internal NCMBFile(string storedPath)
        {
            this.storedPath = storedPath;
            name = NCMBFileStore.NameOf(storedPath);
        }

        public static NCMBQuery<NCMBFile> GetQuery()
        {
            return new NCMBQuery<NCMBFile>();
        }

        public void SaveAsync(Action<NCMBException> callback)
        {
            NCMBException error = null;
            if (string.IsNullOrEmpty(name) || data == null)
            {
                error = new NCMBException("The file needs a name and data.");
            }
            else
            {
                try
                {
                    storedPath = NCMBFileStore.Save(name, data);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    error = new NCMBException("The file could not be saved: " + e.Message, e);
                }
            }
            if (callback != null)
                UnityEngine.Engine.Post(() => callback(error));
        }

        public void FetchAsync(Action<byte[], NCMBException> callback)
        {
            byte[] bytes = null;
            NCMBException error = null;
            try
            {
                string path = storedPath;
                if (path == null || !File.Exists(path))
                    path = string.IsNullOrEmpty(name) ? null : NCMBFileStore.Find(name);
                if (path == null)
                    error = new NCMBException("No such file: " + name);
                else
                    bytes = data = File.ReadAllBytes(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                error = new NCMBException("The file could not be read: " + e.Message, e);
            }
            if (callback != null)
                UnityEngine.Engine.Post(() => callback(bytes, error));
        }
    }
}

// Stand-in for the NCMB SDK (NIFCLOUD mobile backend, namespace NCMB): where the replacement keeps
// uploaded files, in the folder "ncmb" of the data folder. Each stored name is a counter of the
// upload order, "_", then the file's name, so the counter gives the creation order.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace NCMB
{
    internal static class NCMBFileStore
    {
        internal static string Folder => Path.Combine(UnityEngine.Application.persistentDataPath, "ncmb");

        // Returns the stored path.
        internal static string Save(string name, byte[] data)
        {
            Directory.CreateDirectory(Folder);
            long next = 1;
            foreach (var entry in List())
                next = entry.Key + 1;
            string path = Path.Combine(Folder, next.ToString("D8", CultureInfo.InvariantCulture) + "_" + SafeName(name));
            File.WriteAllBytes(path, data);
            return path;
        }

        // Every stored file as (counter, path), oldest first.
        internal static List<KeyValuePair<long, string>> List()
        {
            var list = new List<KeyValuePair<long, string>>();
            if (!Directory.Exists(Folder))
                return list;
            foreach (var path in Directory.GetFiles(Folder))
            {
                string file = Path.GetFileName(path);
                int cut = file.IndexOf('_');
                long counter;
                if (cut > 0 && long.TryParse(file.Substring(0, cut), NumberStyles.None, CultureInfo.InvariantCulture, out counter))
                    list.Add(new KeyValuePair<long, string>(counter, path));
            }
            list.Sort((a, b) => a.Key.CompareTo(b.Key));
            return list;
        }

        internal static string NameOf(string path)
        {
            string file = Path.GetFileName(path);
            return file.Substring(file.IndexOf('_') + 1);
        }

        // The newest stored file with this name, or null.
        internal static string Find(string name)
        {
            string safe = SafeName(name);
            string found = null;
            foreach (var entry in List())
            {
                if (NameOf(entry.Value) == safe)
                    found = entry.Value;
            }
            return found;
        }

        private static string SafeName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name.Replace('\\', '_');
        }
    }
}

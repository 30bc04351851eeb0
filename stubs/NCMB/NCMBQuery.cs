// Stand-in for the NCMB SDK (NIFCLOUD mobile backend, namespace NCMB): a query over the files the
// replacement backend keeps, in upload order or newest first by "createDate".
using System;
using System.Collections.Generic;
using System.IO;

namespace NCMB
{
    public class NCMBQuery<T> where T : NCMBFile
    {
        private bool newestFirst;

        public int Skip { get; set; }
        public int Limit { get; set; } = 100;

        internal NCMBQuery() { }

        /// <summary>
        /// Any key other than createDate leaves the order as it is and only logs a warning, whereas
        /// the SDK's query sorts by whatever field is named.
        /// </summary>
        public NCMBQuery<T> OrderByDescending(string key)
        {
            if (key == "createDate")
                newestFirst = true;
            else
                UnityEngine.Debug.LogWarning("NCMB stand-in: files can only be ordered by createDate, not " + key);
            return this;
        }

        public void FindAsync(Action<List<T>, NCMBException> callback)
        {
            List<T> found = null;
            NCMBException error = null;
            if (Skip < 0 || Limit < 1)
            {
                error = new NCMBException("Skip must be 0 or more and Limit 1 or more.");
            }
            else
            {
                try
                {
                    var stored = NCMBFileStore.List();
                    if (newestFirst)
                        stored.Reverse();
                    found = new List<T>();
                    for (int i = Skip; i < stored.Count && found.Count < Limit; i++)
                        found.Add((T)new NCMBFile(stored[i].Value));
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    error = new NCMBException("The files could not be listed: " + e.Message, e);
                }
            }
            if (callback != null)
                UnityEngine.Engine.Post(() => callback(found, error));
        }
    }
}

// Stand-in for Unity's AndroidJavaClass/AndroidJavaObject (the device): the calls the game makes, with
// Environment.getExternalStorageDirectory as the folder "external" in the data folder.
using System;
using System.IO;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly object value;
        public AndroidJavaObject(string className, params object[] args) { value = className; }
        internal AndroidJavaObject(System.IO.DirectoryInfo dir) { value = dir.FullName; }

        public T Call<T>(string methodName, params object[] args)
        {
            // Only toString is answered; other methods throw, unlike Unity, which calls the named
            // Java method.
            if (methodName == "toString") return (T)(object)value.ToString();
            throw new NotSupportedException("AndroidJavaObject." + methodName);
        }
        /// <summary>
        /// Does nothing, unlike Unity, which releases the Java reference.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;
        public AndroidJavaClass(string className) : base(className) { this.className = className; }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (className == "android.os.Environment" && methodName == "getExternalStorageDirectory")
            {
                string dir = Path.Combine(Application.persistentDataPath, "external");
                Directory.CreateDirectory(dir);
                return (T)(object)new AndroidJavaObject(new DirectoryInfo(dir));
            }
            throw new NotSupportedException(className + "." + methodName);
        }
    }
}

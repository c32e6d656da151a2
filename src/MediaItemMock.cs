/*
 * Wraps a file reference and a numeric ID; FileName is derived from the reference on each read, so
 * "a/b/c.jpg" gives "c.jpg".
 */
using System.IO;

namespace NormeTor.Caltaro.API
{
    public class MediaItemMock
    {
        public int ID { get; private set; }
        public string FileName
        {
            get
            {
                return Path.GetFileName(FileRef);
            }
        }


        string FileRef;

        public MediaItemMock(string fileRef, int id)
        {
            FileRef = fileRef;
            ID = id;
        }

        public string GetFileRef()
        { return FileRef; }


    }
}

// Stand-in for the PList library, which no registry serves. It loads a property list and
// saves it back in the format it was read in, handing the work on to plist-cil.
using Claunia.PropertyList;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PList
{
    /// <summary>
    /// A property list whose root is a dictionary. Dictionaries, arrays and strings in it are
    /// plain Dictionary&lt;string, object&gt;, object[] and string values.
    /// </summary>
    public class PListRoot
    {
        private bool binary;

        public Dictionary<string, object> Root
        {
            get;
            private set;
        }

        /// <summary>
        /// Reads a binary or XML property list from the start of the stream.
        /// </summary>
        public static PListRoot Load(Stream stream)
        {
            MemoryStream data = new MemoryStream();
            stream.CopyTo(data);
            byte[] bytes = data.ToArray();
            return new PListRoot()
            {
                binary = Encoding.ASCII.GetString(bytes, 0, System.Math.Min(6, bytes.Length)) == "bplist",
                Root = (Dictionary<string, object>)PropertyListParser.Parse(bytes).ToObject()
            };
        }

        /// <summary>
        /// Writes the list to the stream in the format it was read in.
        /// </summary>
        public void Save(Stream stream)
        {
            NSObject root = NSObject.Wrap(Root);
            if (binary)
            {
                PropertyListParser.SaveAsBinary(root, stream);
            }
            else
            {
                PropertyListParser.SaveAsXml(root, stream);
            }
        }
    }
}

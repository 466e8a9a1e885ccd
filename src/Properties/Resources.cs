using System.Drawing;

namespace Peldenia.Properties
{
    /// <summary>
    /// Bitmaps shipped inside the library. OK, CANCEL and CANCEL2 (the message box's button icons)
    /// are blank placeholders until their art is added.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap OK { get { return Load("OK.png"); } }
        internal static Bitmap CANCEL { get { return Load("CANCEL.png"); } }
        internal static Bitmap CANCEL2 { get { return Load("CANCEL2.png"); } }

        /// <summary>
        /// A new bitmap from the embedded image of that name.
        /// </summary>
        private static Bitmap Load(string name)
        {
            // The copy keeps the bitmap usable after the stream is closed.
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("Peldenia.Properties." + name))
            using (var bm = new Bitmap(stream))
                return new Bitmap(bm);
        }
    }
}

using System.Drawing;

namespace BelvaTia.Properties
{
    /// <summary>
    /// The form's images. The original pictures are missing: the language button's two pictures
    /// are blank placeholders and the connection lights are plain squares of their colour.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ToEng_Pic
        {
            get { return new Bitmap(70, 26); }
        }

        internal static Bitmap ToCh_Pic
        {
            get { return new Bitmap(70, 26); }
        }

        internal static Bitmap Green
        {
            get { return Square(Color.LimeGreen); }
        }

        internal static Bitmap Yellor
        {
            get { return Square(Color.Gold); }
        }

        internal static Bitmap Red
        {
            get { return Square(Color.Red); }
        }

        private static Bitmap Square(Color color)
        {
            Bitmap bitmap = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }
    }
}

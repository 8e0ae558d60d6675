// Stand-in for Mono.Android's widgets and typefaces (no Android workload here).
using Android.Content;
using Android.Content.Res;

namespace Android.Graphics
{
    public class Typeface
    {
        readonly string _path;

        Typeface(string path)
        {
            _path = path;
        }

        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            // Keeps only the path; Android loads the font file from the assets.
            return new Typeface(path);
        }

        public override string ToString()
        {
            return _path;
        }
    }
}

namespace Android.Widget
{
    public class TextView
    {
        public TextView(Context context)
        {
        }

        public Android.Graphics.Typeface Typeface { get; set; }
    }
}

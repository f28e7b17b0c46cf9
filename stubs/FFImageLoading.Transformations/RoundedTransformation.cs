// Stand-in for Xamarin.FFImageLoading.Transformations (not served here): the rounded-corner
// transformation the app adds to its CachedImages.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class RoundedTransformation : ITransformation
    {
        public double Radius { get; set; }
    }
}

// Stand-in for Xamarin.FFImageLoading (not served here): the image service the app configures at start
// (its HttpClient) and the cache kinds its images name.
using System.Net.Http;
using FFImageLoading.Config;

namespace FFImageLoading
{
    public class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public Configuration Config { get; private set; } = new Configuration();

        public void Initialize(Configuration configuration)
        {
            Config = configuration;
        }
    }
}

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public HttpClient HttpClient { get; set; }
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Disk,
        None
    }
}

namespace FFImageLoading.Work
{
    /// <summary>What CachedImage.Transformations holds (FFImageLoading.Transformations implements it).</summary>
    public interface ITransformation
    {
    }
}

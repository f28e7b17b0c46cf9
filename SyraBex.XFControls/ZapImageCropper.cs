using System;

namespace SyraBex.XFControls
{
    /// <summary>
    /// What the platform cropper is asked for: titles, aspect ratio and shape, and the two
    /// callbacks that get the cropped file's path or the cancellation.
    /// </summary>
    public class ZapImageCropper
    {
        public enum CropShapeType
        {
            Square
        }

        public string PageTitle { get; set; }

        public string CancelButtonTitle { get; set; }

        public int AspectRatioX { get; set; }

        public int AspectRatioY { get; set; }

        public CropShapeType CropShape { get; set; }

        public Action<string> Success { get; set; }

        public Action Faiure { get; set; }
    }

    /// <summary>
    /// The platform's cropper, reached through DependencyService: it shows the picture at path and
    /// answers through the cropper's Success or Faiure.
    /// </summary>
    public interface IZapImageCropperWrapper
    {
        void ShowFromFile(ZapImageCropper imageCropper, string path);
    }
}

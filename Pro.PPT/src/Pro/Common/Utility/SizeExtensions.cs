using Pro.Common.Mathematics;

namespace Pro.Common.Utility
{
    public static class SizeExtensions
    {
        /// <summary>
        /// Scales the size uniformly to the largest that fits inside bounds, e.g. 720×540 into
        /// 1920×1080 gives 1440×1080; the side that touches its bound takes the bound exactly.
        /// </summary>
        public static Vector2<double> ScaleToFitSize(this Vector2<double> size, Vector2<double> bounds) =>
            bounds.X * size.Y <= bounds.Y * size.X
                ? new Vector2<double>(bounds.X, size.Y * bounds.X / size.X)
                : new Vector2<double>(size.X * bounds.Y / size.Y, bounds.Y);
    }
}

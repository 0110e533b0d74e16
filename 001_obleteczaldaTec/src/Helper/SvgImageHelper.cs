using Svg.Skia;
using SkiaSharp;
using System;
using System.Net.Http;
using System.Threading.Tasks;


namespace obletec.zaldaTec.Helper
{
    public static class SvgImageHelper
    {
        /// <summary>
        /// Downloads an SVG from a URL and returns it as a Base64-encoded PNG string.
        /// </summary>
        /// <param name="url">URL to the SVG</param>
        /// <param name="size">Output PNG size (pixels)</param>
        /// <returns>Base64-encoded PNG string</returns>
        public static async Task<string> CreatePngBase64FromSvgUrlAsync(string url, int size = 512)
        {
            // Null is returned, not thrown, for blank URLs, non-.svg URLs and unparsable SVGs;
            // callers must handle null.
            if (string.IsNullOrWhiteSpace(url))
                return null;

            // Check file extension
            if (!url.EndsWith(".svg", StringComparison.OrdinalIgnoreCase))
                return null;

            // A new HttpClient per call bypasses the configured named clients, so no retry policy
            // or request id applies here.
            using var http = new HttpClient();
            using var stream = await http.GetStreamAsync(url);

            var svg = new SKSvg();
            svg.Load(stream);
            var pic = svg.Picture;

            if (pic == null)
                return null;

            // Scale to desired output size
            var scale = Math.Min(
                size / pic.CullRect.Width,
                size / pic.CullRect.Height
            );

            // The canvas is always square at size x size regardless of the SVG's proportions.
            using var surface = SKSurface.Create(new SKImageInfo(size, size));
            var canvas = surface.Canvas;

            canvas.Clear(SKColors.Transparent);
            canvas.Scale(scale);
            canvas.DrawPicture(pic);
            canvas.Flush();

            using var image = surface.Snapshot();
            using var data = image.Encode(SKEncodedImageFormat.Png, 100);

            return Convert.ToBase64String(data.ToArray());
        }

        /// <summary>
        /// Conditionally converts an SVG URL to a Base64 PNG.
        /// Conversion only happens if createPngFromSVG is true.
        /// </summary>
        /// <param name="url">URL to the SVG</param>
        /// <param name="createPngFromSVG">Flag to determine if conversion should happen</param>
        /// <param name="size">Optional PNG size, default 512</param>
        /// <returns>Base64-encoded PNG string or null if condition not met</returns>
        public static async Task<string> CreatePngBase64IfSvgAsync(string url, bool createPngFromSVG, int size = 512)
        {
            // Repeats the extension check so the flag can short-circuit before any download.
            if (!createPngFromSVG || string.IsNullOrWhiteSpace(url) || !url.EndsWith(".svg", StringComparison.OrdinalIgnoreCase))
                return null;

            return await CreatePngBase64FromSvgUrlAsync(url, size);
        }
    }
}

// Stands in for Xamarin.Forms.GoogleMaps.TileLayer: a map overlay whose tiles come from a function.
using System;
using System.Threading.Tasks;

namespace Xamarin.Forms.GoogleMaps
{
    public class TileLayer
    {
        private TileLayer(Func<int, int, int, Task<byte[]>> asyncImageFunction, int tileSize)
        {
            AsyncImageFunction = asyncImageFunction;
            TileSize = tileSize;
        }

        /// <summary>
        /// Takes x, y and zoom; a null image means an empty tile.
        /// </summary>
        public Func<int, int, int, Task<byte[]>> AsyncImageFunction { get; }

        public int TileSize { get; }

        public static TileLayer FromAsyncImage(Func<int, int, int, Task<byte[]>> asyncImageFunction, int tileSize = 256)
        {
            return new TileLayer(asyncImageFunction, tileSize);
        }
    }
}

/*
 * Serves the directories under a path, filtered by a search pattern, in pages addressed by
 * continuation tokens. Each page request enumerates again from the start and skips to the token's
 * index, so no enumeration state is kept between calls.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;

using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    [SuppressTracing]
    public class DirectoryInfoPageable : IPageable<DirectoryInfo>
    {
        public DirectoryInfoPageable([NotNull] string path)
            : this(path, "*", SearchOption.TopDirectoryOnly)
        {
        }

        public DirectoryInfoPageable([NotNull] string path, [NotNull] string searchPattern)
            : this(path, searchPattern, SearchOption.TopDirectoryOnly)
        {
        }

        public DirectoryInfoPageable([NotNull] string path, [NotNull] string searchPattern, SearchOption searchOption)
        {
            Path = path;
            SearchPattern = searchPattern;
            SearchOption = searchOption;
        }

        private string Path { get; }

        private SearchOption SearchOption { get; }

        private string SearchPattern { get; }

        /// <summary>
        /// With 25 matching directories and count 10, tokens lead to indexes 0, 10 and 20, and the
        /// third page returns 5 items and a null token. With exactly 20 directories, the third call
        /// returns an empty page with a null token.
        /// </summary>
        public Task<Page<DirectoryInfo>> GetNextPageAsync(string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
        {
            try
            {
                var files = Directory.EnumerateDirectories(Path, SearchPattern, SearchOption)
                                     .Select(x => new DirectoryInfo(x));
                var startAt = ContinuationTokens.TokenToIndex(continuationToken);
                var items = files.Skip(startAt).Take(count).ToArray();
                var nextToken = count > items.Length
                                    ? null
                                    : ContinuationTokens.IndexToToken(startAt + count);
                return Task.FromResult(new Page<DirectoryInfo>(items, nextToken));
            }
            catch (DirectoryNotFoundException)
            {
                return Task.FromResult(Page.Empty<DirectoryInfo>());
            }
        }
    }
}

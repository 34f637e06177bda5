/*
 * Deletes media-store image rows whose stored file path begins with a given path. It queries
 * external images with a SQL LIKE prefix pattern, then walks the cursor and deletes each matching
 * row by its content URI.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Provider;

namespace SolteLio.Provider
{
    /// <summary>
    /// Provides access to the Android media store.
    /// </summary>
    public static class MediaStoreEx
    {
        /// <summary>
        /// Deletes any images that exist at or below a path.
        /// </summary>
        /// <param name="path">The path.</param>
        public static void DeleteImagesByPath([NotNull] string path)
        {
            var projection = new[]
            {
                MediaStore.Images.ImageColumns.Id,
                MediaStore.Images.ImageColumns.Data,
            };

            var externalUri = MediaStore.Images.Media.ExternalContentUri;
            
            // LIKE treats % and _ inside path as wildcards, so this only narrows the candidates;
            // the ordinal StartsWith check below decides which rows to delete.
            var cursor = global::Android.App.Application.Context.ContentResolver.Query(externalUri, projection, MediaStore.MediaColumns.Data + " LIKE ?", new[] { path + "%" }, null);

            try
            {
                if (cursor != null)
                {
                    // On an empty result IsAfterLast is already true, so the loop body never runs.
                    cursor.MoveToFirst();

                    while (!cursor.IsAfterLast)
                    {
                        var data = cursor.GetString(cursor.GetColumnIndex(MediaStore.Images.ImageColumns.Data));

                        // For example, path "/a_b" also matches "/axb/1.jpg" through LIKE, but
                        // StartsWith rejects it.
                        if (data.StartsWith(path, StringComparison.Ordinal))
                        {
                            var id = cursor.GetInt(cursor.GetColumnIndex(MediaStore.Images.ImageColumns.Id));
                            var imageUri = ContentUris.WithAppendedId(externalUri, id);
                            global::Android.App.Application.Context.ContentResolver.Delete(imageUri, null, null);
                        }

                        cursor.MoveToNext();
                    }
                }
            }
            finally
            {
                // Closing in finally releases the cursor even when a Delete call throws partway
                // through.
                if (cursor != null)
                {
                    cursor.Close();
                }
            }
        }
    }
}

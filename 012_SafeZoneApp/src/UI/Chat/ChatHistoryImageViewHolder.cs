/*
 * Shows an image chat row with sender, timestamp and picture. A file URI is decoded at once on the
 * calling thread. Any other URI is fetched through the image cache on the main thread, with the
 * view's current size added as a query. The fetched image is applied only if the holder has not
 * been given a different URI since the request started.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Widget;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Screens.Messages;
using SolteLio.Data;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.Views;

namespace SafeZoneApp.UI.Chat
{
	public class ChatHistoryImageViewHolder : ViewHolder<MessageEventViewModel>, IChatRowViewHolder
	{
		/// <summary>
		/// Holds the URI last passed to SetViewValues; pending fetches compare against it to drop
		/// stale results.
		/// </summary>
		private volatile Uri _imageUri;
		private ImageView _imageView;
		private TextView _sender;
		private TextView _timestamp;

		private static IImageCacheService ImageCacheService => AndroidSafeZoneAppStaticServices.Current.ImageCacheService;

		public ChatHistoryImageViewHolder([NotNull] Context context, [NotNull] IBindingObject bindingObject)
			: base(context, bindingObject)
		{
		}

		public override View CreateView(LayoutInflater inflater)
		{
			var view = inflater.Inflate(Resource.Layout.ChatHistoryImageRowView, null, false);
			_sender = view.FindViewById<TextView>(Resource.Id.ChatHistorySenderText);
			_timestamp = view.FindViewById<TextView>(Resource.Id.ChatHistoryTimestampText);
			_imageView = view.FindViewById<ImageView>(Resource.Id.ChatHistoryImageImageView);
			return view;
		}

		public void SetViewValues(object model, bool dividerVisible)
		{
			var messageModel = (MessageEventViewModel) model;
			_sender.Text = messageModel.SenderName;
			_timestamp.Text = messageModel.Timestamp;
			// The old bitmap is cleared first, so a recycled row does not show the previous image
			// while the new one loads.
			_imageView.SetImageBitmap(null);

			_imageUri = messageModel.ImageUri;
			if (messageModel.ImageUri.IsFile)
			{
				using (Bitmap bitmap = BitmapFactory.DecodeFile(messageModel.ImageUri.LocalPath))
				{
					_imageView.SetImageBitmap(bitmap);
				}
			}
			else
			{
				var originalImageUri = messageModel.ImageUri;
				TaskEx.RunOnMain(async () =>
				{
					// Width and height are read when the task runs; before layout they are 0,
					// giving "?maxWidth=0&maxHeight=0".
					var imageUriWithSizeQuery = messageModel.ImageUri.WithQuery($"?maxWidth={_imageView.Width}&maxHeight={_imageView.Height}");
					try
					{
						var image = await ImageCacheService.GetImageAsync(imageUriWithSizeQuery, AsyncOptions.None);
						// When the row has been rebound to another URI meanwhile, the fetched
						// image is discarded.
						if (originalImageUri == _imageUri)
						{
							// We are still displaying the right image because there wasn't another call to SetViewValues
							// since we got a response from the service
							_imageView.SetImageDrawable(image.GetDrawable());
						}
					}
					catch (Exception ex)
					{
						Tracer.For(this).With(ex).Error($"Failed to display image in chat: {messageModel.ImageUri}");
					}
				});
			}
		}
	}
}

/*
 * Exposes a command that opens a MapPopup for the file name passed as the command parameter.
 */
using Xamarin.Forms;
using System;
using Rg.Plugins.Popup.Services;
using FestApp.ViewModels;

namespace FestApp
{
	class MapsPageViewModel : BaseViewModel
	{
		public Command ZoomImageCommand { get; private set; }

		public MapsPageViewModel()
		{
			ZoomImageCommand = new Command<string>(async (value) =>
			{
				await PopupNavigation.PushAsync(new MapPopup(value));
			});
		}
	}
}

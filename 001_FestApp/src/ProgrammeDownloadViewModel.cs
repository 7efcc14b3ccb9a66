/*
 * Drives the programme download screen. Two commands each run either a freshness check or a
 * download on a thread-pool thread through Task.Run, and report progress by setting bound
 * properties, each of which raises PropertyChanged. Both steps hide the download button while they
 * run. Each one ends by either raising ProgrammeSuccessfulyDownloaded or showing the button again
 * with a label that fits the outcome.
 */
using System;
using System.Threading.Tasks;
using FestApp.ProgrammeModule.Models;
using FestApp.ViewModels;
using Xamarin.Forms;

namespace FestApp
{
    /// <summary>
    /// A view model with functionality to check the programme's freshness and a view
    /// model that can download and update programme.
    /// </summary>
    public class ProgrammeDownloadViewModel : BaseViewModel
    {
        private IProgrammeManager _programmeManager;

        /// <summary>
        /// This event is raised from code running inside Task.Run, so its handlers cannot assume
        /// they are on the main thread.
        /// </summary>
        public event EventHandler ProgrammeSuccessfulyDownloaded;

        private string _textMessage;
        public string TextMessage
        {
            get { return _textMessage; }
            set
            {
                _textMessage = value;
                OnPropertyChanged(nameof(TextMessage));
            }
        }

        private bool _showMessage;
        public bool ShowMessage
        {
            get { return _showMessage; }
            set
            {
                _showMessage = value;
                OnPropertyChanged(nameof(ShowMessage));
            }
        }

        private string _textDownloadButton;
        public string TextDownloadButton
        {
            get { return _textDownloadButton; }
            set
            {
                _textDownloadButton = value;
                OnPropertyChanged(nameof(TextDownloadButton));
            }
        }

        private bool _showDownloadButton;
        public bool ShowDownloadButton
        {
            get { return _showDownloadButton; }
            set
            {
                _showDownloadButton = value;
                OnPropertyChanged(nameof(ShowDownloadButton));
            }
        }
        public Command TryDownloadProgrammeCommand { get; private set; }
        public Command TryCheckFreshnessCommand { get; private set; }


        public ProgrammeDownloadViewModel(
            IProgrammeManager programmeManager)
        {
            _programmeManager = programmeManager;

            // Task.Run takes the async method as a Func<Task> and unwraps the result, so the
            // awaited task completes only when the whole download has finished.
            TryDownloadProgrammeCommand = new Command(async () =>
            {
                await Task.Run(TryDownloadProgramme);
            });
            TryCheckFreshnessCommand = new Command(async () =>
            {
                await Task.Run(TryCheckFreshness);
            });
        }

        private async Task TryDownloadProgramme()
        {
            // Update Ui
            TextMessage = "Aktualizujeme program.";
            ShowMessage = true;
            ShowDownloadButton = false;


            // On success the button stays hidden and the event fires. On failure the button is
            // given a retry label and shown again.
            if (await _programmeManager.RefreshLocalProgrammeAsync())
            {
                TextMessage = "Program byl úspěšně aktualizován.";

                ProgrammeSuccessfulyDownloaded?.Invoke(this, new EventArgs());
                return;
            }

            else
            {
                TextMessage = "Program se nepodařilo aktualizovat.\nProsíme, zachovejte paniku.";
                TextDownloadButton = "zkusit znovu";
                ShowDownloadButton = true;
                return;
            }

        }

        private async Task TryCheckFreshness()
        {
            // Update Ui
            TextMessage = "Zjišťujeme, zda je k dispozici novější verze programu.";
            ShowMessage = true;
            ShowDownloadButton = false;


            var freshnessResult = await _programmeManager.IsProgrammeUpToDate();
            // IsProgrammeUpToDate returns a nullable bool with three outcomes: true means the
            // programme is up to date, false means a newer version exists, and null means the
            // state could not be determined.
            if (freshnessResult.HasValue && freshnessResult.Value) // It actually is fresh
            {
                TextMessage = "Program je aktuální.";

                ProgrammeSuccessfulyDownloaded?.Invoke(this, new EventArgs());
                return;

            }

            else if (freshnessResult.HasValue) // it isn't fresh
            {
                TextMessage = "K dispozici je novější verze programu.";
                TextDownloadButton = "aktualizovat program";
                ShowDownloadButton = true;
                return;

            }
            else
            {
                // Even when the state is unknown, the button is offered again with the same label
                // as in the outdated case.
                TextMessage = "Nepodařilo se zjistit stav programu.\nChcete se jej přesto pokusit aktualizovat?";
                TextDownloadButton = "aktualizovat program";
                ShowDownloadButton = true;
                return;
            }
        }

    }

}

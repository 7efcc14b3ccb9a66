/*
 * Builds a tabbed page whose view model is created from the given session predicates, then adds
 * one programme-line feed tab for each programme-line view model it exposes, titled with that view
 * model's place name.
 */
using FestApp.ProgrammeModule.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp.ProgrammeModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabbedProgrammePage : TabbedPage
    {
        private TabbedProgrammePage()
        {
            InitializeComponent();
        }

        public TabbedProgrammePage(string title, Predicate<ProgrammeSession>[] selectedSessionsPredicates) : this()
        {
            Title = title;
            TabbedProgrammePageViewModel viewModel = new TabbedProgrammePageViewModel(selectedSessionsPredicates);
            BindingContext = viewModel;
            // Tabs appear in the enumeration order of ProgrammelinesVM, and each iteration
            // re-enumerates it through Count and ElementAt.
            for (int i = 0; i < viewModel.ProgrammelinesVM.Count(); i++)
            {
                Children.Add(new ProgrammelineFeedView(viewModel.ProgrammelinesVM.ElementAt(i)) { Title = (viewModel.ProgrammelinesVM.ElementAt(i).PlaceName) });
            }
        }
    }
}

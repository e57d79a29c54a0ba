/*
 * Moves through onboarding slides by Position and leaves for the main page at the end. Items
 * starts empty and is filled by the caller. Next and Skip both lead to the same Finish.
 */
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Models.MyModels;
using Xamarin.Forms;

namespace BranoZa.ViewModels
{
    /// <summary>
    /// Onboarding carousel: Next moves one slide on, and on the last slide, like Skip, opens the
    /// main page.
    /// </summary>
    public class OnboardingViewModel : INotifyPropertyChanged
    {
        private int _position;

        public OnboardingViewModel()
        {
            NextCommand = new Command(() =>
            {
                // With three slides, Next moves from 0 to 1 and from 1 to 2; at 2 it finishes.
                // With no slides, 0 is not below -1, so Next finishes at once.
                if (Position < Items.Count - 1)
                    Position++;
                else
                    Finish();
            });
            SkipCommand = new Command(Finish);
        }

        public ObservableRangeCollection<Onboarding> Items { get; } = new ObservableRangeCollection<Onboarding>();

        public int Position
        {
            get => _position;
            set
            {
                _position = value;
                OnPropertyChanged(nameof(Position));
                // The button label depends on Position, so it has to be re-announced whenever
                // Position changes.
                OnPropertyChanged(nameof(NextButtonText));
            }
        }

        public string SkipButtonText => "رد کردن";

        /// <summary>
        /// The label changes on the last slide, where Next finishes instead of moving on.
        /// </summary>
        public string NextButtonText => Position < Items.Count - 1 ? "بعدی" : "شروع";

        public Command NextCommand { get; }

        public Command SkipCommand { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private static void Finish()
        {
            // Replaces the whole main page with a new navigation root, so the onboarding pages are
            // not on the back stack.
            Application.Current.MainPage = new NavigationPage(new MainPage());
        }
    }
}

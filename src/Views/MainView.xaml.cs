/*
 * Builds the main page from its compiled XAML, then stretches the age calculator button over two
 * grid columns and removes the articulation button from its grid.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SpeechPathology.ViewModels;
using SpeechPathology.Models;

namespace SpeechPathology.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainView : ContentPage
	{
		public MainView ()
		{
			InitializeComponent();

            // This runs after InitializeComponent, which creates the named buttons.
            Grid.SetColumnSpan(AgeCalculatorButton, 2);
            Grid parent = ArticulationButton.Parent as Grid;
            parent.Children.Remove(ArticulationButton);
		}
	}
}

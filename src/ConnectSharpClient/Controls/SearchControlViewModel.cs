/*
 * View model for the search page, holding a search string and a collection of result shares;
 * setting either raises PropertyChanged.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace ConnectSharpClient.Controls
{
    public class SearchControlViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string _searchString;
        // ReSharper disable once InconsistentNaming
        private ObservableCollection<Files.SharesListControl.bindableShare> _files;

        public string SearchString
        {
            get {return _searchString;}
            set
            {
                // Setting an equal value raises no change event.
                if (_searchString == value) return;
                _searchString = value;
                OnPropertyChanged("SearchString");
            }
        }

        public ObservableCollection<Files.SharesListControl.bindableShare> Result
        {
            get { return _files; }
            set
            {
                // There is no equality check, so every assignment raises a change event, including
                // SearchControl's reassignment of the same list each time it is shown.
                _files = value;
                OnPropertyChanged("Result");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local, so the null check and the call use the same
            // handler list.
            PropertyChangedEventHandler handler = PropertyChanged;
            var e = new PropertyChangedEventArgs(propertyName);
            if (handler != null)
                handler(this, e);
        }
    }
}

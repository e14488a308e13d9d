/*
 * Bindable record of Numbering, Name, Number and Username plus an ID. The first four setters store
 * the value and pass a new PropertyChangedEventArgs carrying the property name to
 * OnPropertyChanged. ID is an auto-property, so setting it raises nothing and a bound view keeps
 * showing the old value.
 */
using System.ComponentModel;

namespace SQLHelper.DataClass
{
    public class ListNumber : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Public and takes ready-made arguments, so outside code can raise a notification for any
        /// name; it does nothing when no handler is subscribed.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        /// <summary>
        /// The strings start empty rather than null, so a fresh instance binds to blank text, with
        /// Number at 0.
        /// </summary>
        private string numbering = string.Empty;
        private string name = string.Empty;
        private int number = 0;
        private string username = string.Empty;

        public string Numbering
        {
            get
            {
                return this.numbering;
            }
            set
            {
                this.numbering = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Numbering"));
            }
        }
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        public int Number
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Number"));
            }
        }
        public string Username
        {
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Username"));
            }
        }
        public string ID
        {
            get;
            set;
        }
    }
}

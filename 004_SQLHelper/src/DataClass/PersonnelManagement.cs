/*
 * Bindable record of one person's details: identifiers, seating fields, contact fields, a photo
 * and a list-number string. Each notifying setter stores the value and passes a new
 * PropertyChangedEventArgs with the property name to OnPropertyChanged, which forwards it only
 * when a handler is attached. Username and ID are auto-properties and raise nothing. Images is the
 * BitmapImage that SQLHelper's ImageToBytes turns into bytes and that GetImage rebuilds from a
 * column.
 */
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace SQLHelper.DataClass
{
    public class PersonnelManagement : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Public, so code outside the class can raise a notification for any property name,
        /// including the auto-properties after changing them.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        #region private fields

        /// <summary>
        /// Every string field starts as string.Empty, so a new record binds to blank text and hands
        /// no null to a view until a setter is given null.
        /// </summary>
        private string numbering = string.Empty;
        private string name = string.Empty;
        private string gender = string.Empty;
        private string theDelegation = string.Empty;
        private string peoples = string.Empty;
        private string language = string.Empty;
        /// <summary>
        /// SeatNumber, Zone, Row and Column are strings, so nothing here checks that they are
        /// numeric, and sorting on them compares text: "10" sorts before "9".
        /// </summary>
        private string seatNumber = string.Empty;
        private string zone = string.Empty;
        private string row = string.Empty;
        private string column = string.Empty;
        private string unit = string.Empty;
        private string department = string.Empty;
        private string position = string.Empty;
        /// <summary>
        /// Telephone, Email and Postcode are free text; the setters apply no format check.
        /// </summary>
        private string telephone = string.Empty;
        private string email = string.Empty;
        private string address = string.Empty;
        private string postcode = string.Empty;
        /// <summary>
        /// Stored and notified independently of Numbering; nothing here keeps the two in step.
        /// </summary>
        private string numbering_1 = string.Empty;
        /// <summary>
        /// The only field that starts null. ImageToBytes in SQLHelper maps a null image to an empty
        /// byte array, and GetImage maps a null or empty column back to null, so an absent photo
        /// stays absent across a save and a load.
        /// </summary>
        private BitmapImage image = null;
        private string listNumber = string.Empty;

        #endregion


        #region properities
        /// <summary>
        /// Setters do not compare the old and new values, so assigning the same text still notifies
        /// every handler.
        /// </summary>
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
        public string Gender 
        {
            get
            {
                return this.gender;
            }
            set
            {
                this.gender = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Gender"));
            }
        }
        public string TheDelegation 
        {
            get
            {
                return this.theDelegation;
            }
            set
            {
                this.theDelegation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TheDelegation"));
            }
        }
        public string Peoples
        {
            get
            {
                return this.peoples;
            }
            set
            {
                this.peoples = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Peoples"));
            }
        }
        public string Language 
        {
            get
            {
                return this.language;
            }
            set
            {
                this.language = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Language"));
            }
        }
        public string SeatNumber 
        {
            get
            {
                return this.seatNumber;
            }
            set
            {
                this.seatNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SeatNumber"));
            }
        }
        public string Zone 
        {
            get
            {
                return this.zone;
            }
            set
            {
                this.zone = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Zone"));
            }
        }
        public string Row 
        {
            get
            {
                return this.row;
            }
            set
            {
                this.row = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Row"));
            }
        }
        public string Column 
        {
            get
            {
                return this.column;
            }
            set
            {
                this.column = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Column"));
            }
        }
        public string Unit 
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unit"));
            }
        }
        public string Department 
        {
            get
            {
                return this.department;
            }
            set
            {
                this.department = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Department"));
            }
        }
        public string Position 
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Position"));
            }
        }
        public string Telephone 
        {
            get
            {
                return this.telephone;
            }
            set
            {
                this.telephone = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Telephone"));
            }
        }
        public string Email 
        {
            get
            {
                return this.email;
            }
            set
            {
                this.email = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Email"));
            }
        }
        public string Address 
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Address"));
            }
        }
        public string Postcode 
        {
            get
            {
                return this.postcode;
            }
            set
            {
                this.postcode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Postcode"));
            }
        }
        public string Numbering_1 
        {
            get
            {
                return this.numbering_1;
            }
            set
            {
                this.numbering_1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Numbering_1"));
            }
        }
        /// <summary>
        /// The property is named Images while the field is image; both bindings and the raised name
        /// use "Images".
        /// </summary>
        public BitmapImage Images 
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Images"));
            }
        }
        /// <summary>
        /// Inside this class the simple name ListNumber means this string property, not the
        /// ListNumber type of the same namespace, so code here that needs that type must qualify it
        /// with its namespace.
        /// </summary>
        public string ListNumber 
        {
            get
            {
                return this.listNumber;
            }
            set
            {
                this.listNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ListNumber"));
            }
        }
        /// <summary>
        /// Auto-property without notification: setting it after a view has bound leaves the view
        /// showing the old value unless OnPropertyChanged is called with "Username".
        /// </summary>
        public string Username 
        {
            get;
            set;
        }
        /// <summary>
        /// Like Username, this is plain storage with no PropertyChanged.
        /// </summary>
        public string ID 
        {
            get;
            set;
        }
        #endregion
    }
}

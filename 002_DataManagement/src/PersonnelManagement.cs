/*
 * A WPF binding source implementing INotifyPropertyChanged, whose string properties raise
 * PropertyChanged through OnPropertyChanged on each assignment so bound controls refresh. The
 * constructor taking a string fills most of them with English caption text through SetEnglish.
 * SetChinese assigns the same properties with Chinese captions. The parameterless constructor
 * leaves every field at its default. HexString, Username and ID are the exceptions: they never
 * raise the event, so bindings see them only when first read.
 */
using System.Windows.Media.Imaging;
using System.ComponentModel;

namespace DataManagement
{
    public class PersonnelManagement : INotifyPropertyChanged
    {

      // 实现INotifyPropertyChanged接口
      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// The null check makes raising with no subscribers a no-op. Being public, it lets outside
      /// code raise a change for any property name, even one not declared here.
      /// </summary>
      public void OnPropertyChanged(PropertyChangedEventArgs e)
      {
          if (PropertyChanged != null)
          {
              PropertyChanged(this, e);
          }
      }

       private string numbering = "";
       /// <summary>
       /// 编号
       /// </summary>
       public string Numbering { get { return numbering; } set { numbering = value; OnPropertyChanged(new PropertyChangedEventArgs("Numbering"));} }

       private string name = "";
       /// <summary>
       /// 姓名
       /// </summary>
       public string Name { get { return name; } set { name = value; OnPropertyChanged(new PropertyChangedEventArgs("Name")); } }

       private string gender = "";
       /// <summary>
       /// 性别
       /// </summary>
       public string Gender { get { return gender; } set { gender = value; OnPropertyChanged(new PropertyChangedEventArgs("Gender")); } }

       private string theDelegation = "";
       /// <summary>
       /// 代表团
       /// </summary>
       public string TheDelegation { get { return theDelegation; } set { theDelegation = value; OnPropertyChanged(new PropertyChangedEventArgs("TheDelegation")); } }

       private string peoples = "";
       /// <summary>
       /// 民族
       /// </summary>
       public string Peoples { get { return peoples; } set { peoples = value; OnPropertyChanged(new PropertyChangedEventArgs("Peoples")); } }

       private string language = "";
       /// <summary>
       /// 语言
       /// </summary>
       public string Language { get { return language; } set { language = value; OnPropertyChanged(new PropertyChangedEventArgs("Language")); } }

       private string seatNumber = "";
       /// <summary>
       /// 座号
       /// </summary>
       public string SeatNumber { get { return seatNumber; } set { seatNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("SeatNumber")); } }

       private string zone = "";
       /// <summary>
       /// 区号
       /// </summary>
       public string Zone { get { return zone; } set { zone = value; OnPropertyChanged(new PropertyChangedEventArgs("Zone")); } }

       private string row = "";
       /// <summary>
       /// 行号
       /// </summary>
       public string Row { get { return row; } set { row = value; OnPropertyChanged(new PropertyChangedEventArgs("Row")); } }

       private string column = "";
       /// <summary>
       /// 列号
       /// </summary>
       public string Column { get { return column; } set { column = value; OnPropertyChanged(new PropertyChangedEventArgs("Column")); } }

       private string unit = "";
       /// <summary>
       /// 公司
       /// </summary>
       public string Unit { get { return unit; } set { unit = value; OnPropertyChanged(new PropertyChangedEventArgs("Unit")); } }

       private string department = "";
       /// <summary>
       /// 部门
       /// </summary>
       public string Department { get { return department; } set { department = value; OnPropertyChanged(new PropertyChangedEventArgs("Department")); } }

       private string position = "";
       /// <summary>
       /// 职务
       /// </summary>
       public string Position { get { return position; } set { position = value; OnPropertyChanged(new PropertyChangedEventArgs("Position")); } }

       private string telephone = "";
       /// <summary>
       /// 电话
       /// </summary>
       public string Telephone { get { return telephone; } set { telephone = value; OnPropertyChanged(new PropertyChangedEventArgs("Telephone")); } }

       private string email = "";
       /// <summary>
       /// 邮箱
       /// </summary>
       public string Email { get { return email; } set { email = value; OnPropertyChanged(new PropertyChangedEventArgs("Email")); } }

       private string address = "";
       /// <summary>
       /// 地址
       /// </summary>
       public string Address { get { return address; } set { address = value; OnPropertyChanged(new PropertyChangedEventArgs("Address")); } }

       private string postcode = "";
       /// <summary>
       /// 邮编
       /// </summary>
       public string Postcode { get { return postcode; } set { postcode = value; OnPropertyChanged(new PropertyChangedEventArgs("Postcode")); } }

       /// <summary>
       /// Numbering_1 is a separate value from Numbering. SetEnglish gives them different captions,
       /// "Numbering" and "Representative number".
       /// </summary>
       private string numbering_1 = "";
       /// <summary>
       /// 编号
       /// </summary>
       public string Numbering_1 { get { return numbering_1; } set { numbering_1 = value; OnPropertyChanged(new PropertyChangedEventArgs("Numbering_1")); } }

       /// <summary>
       /// Unlike its neighbours, this setter does not call OnPropertyChanged. A binding on
       /// HexString keeps showing the value it read first.
       /// </summary>
       private string hexstring = "";
       /// <summary>
       /// 十六进制数组
       /// </summary>
       public string HexString { get { return hexstring; } set { hexstring = value;} }

       /// <summary>
       /// The event name "Images" matches the property, not the field called image. Images starts
       /// as null, so an image binding shows nothing until one is assigned.
       /// </summary>
       private BitmapImage image = null;
       /// <summary>
       /// 图片
       /// </summary>
       public BitmapImage Images { get { return image; } set { image = value; OnPropertyChanged(new PropertyChangedEventArgs("Images")); } }

       /// <summary>
       /// ListNumber is not touched by either caption method, so it stays "" until set from
       /// outside.
       /// </summary>
       private string listNumber = "";
       /// <summary>
       /// 预查询代表ID
       /// </summary>
       public string ListNumber { get { return listNumber; } set { listNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("ListNumber")); } }


       /// <summary>
       /// Username and ID are auto-properties that start as null rather than "" and raise no
       /// PropertyChanged on assignment.
       /// </summary>
       public string Username { get; set; }

       /// <summary>
       /// 预留ID
       /// </summary>
       public string ID { get; set; }

        /// <summary>
        /// The str argument is never read; every call yields the English captions. SetEnglish goes
        /// through the setters, so each assignment raises PropertyChanged. Inside the constructor
        /// no handler can be attached yet, so those events reach no one.
        /// </summary>
        public PersonnelManagement(string str)
        {
          SetEnglish();
        }

        /// <summary>
        /// Assigns 18 properties, the same set SetEnglish covers. HexString, Images, ListNumber,
        /// Username and ID are left unchanged. Because it goes through the setters, calling it on a
        /// bound instance raises one event per property and the labels switch language in place.
        /// </summary>
        private void SetChinese()
        {
            this.Numbering = "代表编号";
            this.Name = "姓名";
                this.Gender = "性别";
                this.TheDelegation = "代表团";
                this.Peoples = "民族";
                this.Language = "语言";
                this.SeatNumber = "座号";
                this.Zone = "区号";
                this.Row = "行号";
                this.Column = "列号";
                this.Unit = "公司";
                this.Position = "职务";
                this.Address = "地址";
                this.Postcode = "邮编";
                this.Telephone = "电话";
                this.Email = "邮箱";
                this.Numbering_1 = "编号";
                this.Department = "部门";

        }

        /// <summary>
        /// Assignment order does not matter, since each property is independent and raises its own
        /// event. The row and column positions get "Line number" and "Column number".
        /// </summary>
        private void SetEnglish()
        {
            this.Numbering = "Representative number";
            this.Name = "Name";
            this.Gender = "Gender";
            this.TheDelegation = "Delegation";
            this.Peoples = "National";
            this.Language = "Language";
            this.SeatNumber = "Seat number";
            this.Zone = "Area number";
            this.Row = "Line number";
            this.Column = "Column number";
            this.Unit = "Company";
            this.Position = "Post";
            this.Address = "Address";
            this.Postcode = "Zip code";
            this.Telephone = "Telephone";
            this.Email = "Mailbox";
            this.Numbering_1 = "Numbering";
            this.Department = "Department";
        }



        /// <summary>
        /// Leaves the string fields at "", Images at null and Username and ID at null. No captions
        /// are filled, so bound labels render empty until something assigns them.
        /// </summary>
        public PersonnelManagement()
        {
        }
    }
}

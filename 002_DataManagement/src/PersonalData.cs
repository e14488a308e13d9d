/*
 * Holds one person's record as a flat set of string properties, each backed by a private field
 * that starts as string.Empty. The properties are plain get/set pairs with no validation, no
 * parsing and no change notification. A bound view does not learn of later assignments. Nothing
 * here connects these values to one another or to any other type.
 */
namespace DataManagement
{
    /// <summary>
    /// 人员数据类
    /// </summary>
    public class PersonalData
    {
        /// <summary>
        /// Starting each backing field at string.Empty means a freshly created record reads ""
        /// rather than null from every property until something is assigned.
        /// </summary>
        private string _ID = string.Empty;
        /// <summary>
        /// 编号
        /// </summary>
        public string ID
        {
            get { return _ID; }
            // The setter stores whatever it is given, including null. After that the getter
            // returns null, so the empty-string default holds only until the first assignment.
            set { _ID = value; }
        }
        private string name = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string sex = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        private string deputation = string.Empty;
        /// <summary>
        /// 代表团
        /// </summary>
        public string Deputation
        {
            get { return deputation; }
            set { deputation = value; }
        }
        private string nation = string.Empty;
        /// <summary>
        /// 民族
        /// </summary>
        public string Nation
        {
            get { return nation; }
            set { nation = value; }
        }
        private string language = string.Empty;
        /// <summary>
        /// 语言
        /// </summary>
        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        /// <summary>
        /// Seat, District, Line and Row are four independent strings. No code here derives one from
        /// the others or checks that they describe the same place.
        /// </summary>
        private string seat = string.Empty;
        /// <summary>
        /// 座号
        /// </summary>
        public string Seat
        {
            get { return seat; }
            set { seat = value; }
        }

        private string district = string.Empty;
        /// <summary>
        /// 区号
        /// </summary>
        public string District
        {
            get { return district; }
            set { district = value; }
        }

        private string line = string.Empty;
        /// <summary>
        /// 行号
        /// </summary>
        public string Line
        {
            get { return line; }
            set { line = value; }
        }

        private string row = string.Empty;
        /// <summary>
        /// 列号
        /// </summary>
        public string Row
        {
            get { return row; }
            set { row = value; }
        }
        /// <summary>
        /// Workunit, Department and Position are free text with no lookup or normalisation. Two
        /// spellings of the same unit are two different values to any code that compares them.
        /// </summary>
        private string workunit = string.Empty;
        /// <summary>
        /// 公司
        /// </summary>
        public string Workunit
        {
            get { return workunit; }
            set { workunit = value; }
        }

        private string department = string.Empty;
        /// <summary>
        /// 部门
        /// </summary>
        public string Department
        {
            get { return department; }
            set { department = value; }
        }

        private string position = string.Empty;
        /// <summary>
        /// 职务
        /// </summary>
        public string Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Phone, Email and Postcode are kept as strings with no format check. Leading zeros and
        /// separators survive exactly as entered, and an invalid email is stored as readily as a
        /// valid one.
        /// </summary>
        private string phone = string.Empty;
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        private string email = string.Empty;
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        private string address = string.Empty;
        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        private string postcode = string.Empty;
        /// <summary>
        /// 邮编
        /// </summary>
        public string Postcode
        {
            get { return postcode; }
            set { postcode = value; }
        }
    }
}

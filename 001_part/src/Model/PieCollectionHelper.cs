/*
 * Totals pie segment values and provides an observable segment collection that carries a name.
 */
using System.Collections.ObjectModel;
using System.Linq;


namespace 数字表决系统.Model
{
    /// <summary>
    /// 各种扩展方法
    /// </summary>
    public static  class PieCollectionHelper
    {
        public static double GetTotal(this ObservableCollection<PieSegment> collection)
        {
            // An empty collection totals 0; segments valued 3 and 5 total 8.
            return collection.Sum(a => a.Value);
        }
    }

    /// <summary>
    /// 存放数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PieDataCollection<T>:ObservableCollection<T> where T:PieSegment
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string CollectionName { get; set; }
    }
}

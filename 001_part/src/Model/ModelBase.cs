/*
 * Base for view models that raise property-change notifications from a lambda such as () => Name,
 * so the property name comes from the expression tree instead of a typed string.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace 数字表决系统.Model
{
    /// <summary>
    /// INotifyPropertyChanged接口的基类
    /// </summary>
    public class ModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性变遇触发事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 执行属性变更事件
        /// </summary>
        /// <typeparam name="T">类型参数</typeparam>
        /// <param name="propertyExpression">指定属性的表达式</param>
        /// <exception cref="ArgumentNullException">指定属性的表达式，不能为null</exception>
        /// <exception cref="ArgumentException">指定属性的表达式，输入非法</exception>
        public void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // With no subscribers the method returns before any argument check, so a null or
            // malformed expression throws only once a handler is attached.
            if (PropertyChanged == null)
                return;
            if (propertyExpression == null)
                throw new ArgumentNullException("propertyExpression");
            //获取参数属性对外包装的成员表达式
            MemberExpression body = propertyExpression.Body as MemberExpression;
            if (body == null)
                throw new ArgumentException("Invalid argument.", "propertyExpression");
            //获取参数属性对应的属性
            var property = body.Member as System.Reflection.PropertyInfo;
            // A lambda that reads a field, such as () => _name, still gives a MemberExpression,
            // but its Member is a FieldInfo and is rejected here.
            if (property == null)
                throw new ArgumentException("Argument is not a property.", "propertyExpression");
            PropertyChanged(this, new PropertyChangedEventArgs(property.Name));
        }
    }
}

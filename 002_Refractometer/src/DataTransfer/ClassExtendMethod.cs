/*
 * Extension methods on object that look up public members of the instance's runtime type by name
 * through reflection: three report whether a property, field or method exists, one reads a
 * property as a string and one calls a method. Names are matched case-sensitively against public
 * members, as Type.GetProperty, GetField and GetMethod do when given a bare name.
 */
using System.Reflection;
using System.Windows.Forms;

namespace DataTransfer
{
    public static class ClassExtendMethod
    {
        /// <summary>
        /// 判断该对象的类型是否存在指定的属性
        /// </summary>
        /// <param name="instance">对象</param>
        /// <param name="propertyName">属性名</param>
        /// <returns></returns>       
        public static bool ContainProperty(this object instance, string propertyName)
        {
            if (instance == null)
                return false;
            if (string.IsNullOrEmpty(propertyName))
                return false;

            // Type.GetProperty throws AmbiguousMatchException when more than one public property
            // shares the name, for example a property hiding an inherited one of a different type.
            return (instance.GetType().GetProperty(propertyName) != null);
        }

        /// <summary>
        /// 获取当前类的属性对应的值
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="propertyname">类属性名集合</param>
        /// <returns></returns>
        public static string GetPropertyValue(this object instance, string propertyname)
        {
            PropertyInfo info = instance.GetType().GetProperty(propertyname);
            // A missing property and a property holding null both come back as an empty string, so
            // callers cannot tell them apart from a property whose value prints as empty.
            if (info == null) return string.Empty;
            object value = info.GetValue(instance, null);
            if (value == null) return string.Empty;
            return value.ToString();
        }
        /// <summary>
        /// 判断该对象的类型是否存在指定的字段
        /// </summary>
        /// <param name="instance">对象</param>
        /// <param name="fieldName">字段名</param>
        /// <returns></returns>
        public static bool ContainField(this object instance, string fieldName)
        {
            if (instance == null)
                return false;
            if (string.IsNullOrEmpty(fieldName))
                return false;
            return (instance.GetType().GetField(fieldName) != null);
        }

        /// <summary>
        /// 判断该对象的类型是否存在指定的方法
        /// </summary>
        /// <param name="instance">对象</param>
        /// <param name="methodName">方法名</param>
        /// <returns></returns>
        public static bool ContainMethod(this object instance, string methodName)
        {
            if (instance == null)
                return false;
            if (string.IsNullOrEmpty(methodName))
                return false;
            // Type.GetMethod with only a name throws AmbiguousMatchException when the method is
            // overloaded, so for such names this call throws instead of returning true.
            return (instance.GetType().GetMethod(methodName) != null);
        }


        /// <summary>
        /// 执行指定方法，并取得返回值
        /// </summary>
        /// <param name="instance">对象</param>
        /// <param name="methodName">方法名</param>
        /// <param name="parameters">传递参数</param>
        /// <returns></returns>
        public static object InvokeMethod(this object instance, string methodName, object[] parameters)
        {
            // Null comes back both when no public method has the name and when the method returns
            // null or void. Exceptions thrown inside the method arrive wrapped in
            // TargetInvocationException, and the parameters must match its signature in count and
            // type.
            MethodInfo method = instance.GetType().GetMethod(methodName);
            if (method == null)
                return null;
            return method.Invoke(instance, parameters);
        }
    }
}

/*
 * Wraps .NET reflection so callers can invoke methods, read and write fields and properties by
 * name, and turn objects or sequences of objects into text or a DataTable. Most lookups share the
 * bf flag set, which covers public and non-public, static and instance members declared directly
 * on the object's runtime type. ToString instead uses the default public lookup, which also sees
 * inherited members. SetProperty passes its value through ChangeType2, so DBNull, null or
 * empty-text values become null and Nullable targets are converted to their underlying type.
 * ToDataTable builds its columns from GetPropertyNames of the first item.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace LuckyDraw
{
    public class ClassPro
    {
        /// <summary>
        /// DeclaredOnly means any method using bf cannot find a member that exists only on a base
        /// class, so such a name behaves as if it were missing.
        /// </summary>
        public static BindingFlags bf = BindingFlags.Static
            | BindingFlags.Public | BindingFlags.NonPublic
            | BindingFlags.Instance | BindingFlags.DeclaredOnly;
        /// <summary>  
        /// 运行对象的一个方法  
        /// </summary>  
        /// <param name="obj">对象实例</param>  
        /// <param name="methodName">方法名</param>   
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object InvokeMethod(object obj, string methodName, object[] args)
        {
            // Arguments are matched by position against methods of that name declared on the
            // runtime type, and the invoked method's return value is passed back, or null for a
            // void method.
            return obj.GetType().InvokeMember(methodName,
                bf | BindingFlags.InvokeMethod,
                null, obj, args);
        }

        /// <summary>  
        /// 设置对象字段  
        /// </summary>  
        /// <param name="obj">对象实例</param>  
        /// <param name="name">字段名称</param>   
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetField(object obj, string name, object value)
        {
            // GetField returns null when the name is not a field declared on the runtime type, so
            // SetValue then throws NullReferenceException; the value is not converted and must
            // already fit the field type.
            obj.GetType().GetField(name, bf).SetValue(obj, value);
        }

        /// <summary>  
        /// 获取对象字段  
        /// </summary>  
        /// <param name="obj">对象实例</param>  
        /// <param name="name">字段名称</param>   
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetField(object obj, string name)
        {
            // Uses the same lookup as SetField, so a missing or inherited-only field name also
            // ends in NullReferenceException.
            return obj.GetType().GetField(name, bf).GetValue(obj);
        }

        /// <summary>  
        /// 设置对象可写属性的值  
        /// </summary>  
        /// <param name="obj">对象实例</param>  
        /// <param name="name">属性名称</param>  
        /// <param name="value">属性值</param>  
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetProperty(object obj, string name, object value)
        {
            PropertyInfo property = obj.GetType().GetProperty(name, bf);
            // The value is converted before assignment, so text such as "12" can be set on an int
            // property, and an empty string sets null.
            object val = ChangeType2(value, property.PropertyType);
            property.SetValue(obj, val, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ChangeType2(object value, Type conversionType)
        {
            // All three early exits return null, so DBNull, null and values whose text is empty
            // are treated alike.
            if (value is System.DBNull)
            {
                return null;
            }
            if (value == null)
            {
                return null;
            }
            // An empty string becomes null even when the target type is string.
            if (string.IsNullOrEmpty(value.ToString()))
            {
                return null;
            }
            // Convert.ChangeType cannot target Nullable<> itself, so for int? the underlying int
            // is used: "5" becomes the int 5, which can then be assigned to the int? property.
            if (conversionType.IsGenericType &&
                conversionType.GetGenericTypeDefinition().Equals((typeof(Nullable<>))))
            {
                NullableConverter nullableConverter = new NullableConverter(conversionType);
                conversionType = nullableConverter.UnderlyingType;
            }

            // This throws if the value cannot be converted to the target type, for example "abc"
            // to int.
            return Convert.ChangeType(value, conversionType);
        }

        /// <summary>  
        /// 获得对象可读属性的值  
        /// </summary>  
        /// <param name="obj">对象实例</param>  
        /// <param name="name">属性名称</param>  
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetProperty(object obj, string name)
        {
            // As with the other lookups, an undeclared property name leads to
            // NullReferenceException.
            return obj.GetType().GetProperty(name, bf).GetValue(obj, null);
        }

        #region 得到属性 Propery
        /// <summary>
        /// 遍历泛型，只能反射他的共公属性
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetProperties<T>(T t)
        {
            // Empty text is returned for null input, for value-type input and for types with no
            // public instance properties.
            string tStr = string.Empty;
            if (t == null)
            {
                return tStr;
            }
            if (t.GetType().IsValueType)
            {
                return tStr;
            }
            System.Reflection.PropertyInfo[] propertys = t.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            if (propertys.Length <= 0)
            {
                return tStr;
            }
            foreach (System.Reflection.PropertyInfo pi in propertys)
            {
                // Indexers are skipped because reading them with null index arguments would throw.
                if (pi.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                string name = pi.Name;
                object value = pi.GetValue(t, null);
                // Each value-type or string property adds one "Name:value" line, so Id=3 and
                // Name="A" give "Id:3\r\nName:A\r\n".
                if (pi.PropertyType.IsValueType || pi.PropertyType.Name.StartsWith("String"))
                {
                    tStr += string.Format("{0}:{1}\r\n", name, value);
                }
                else
                {
                    GetProperties(value);
                }
            }
            return tStr;
        }
        //获取property name列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetPropertyNames(object obj)
        {
            List<string> names = new List<string>();

            // With bf, the list includes static and non-public properties declared on the runtime
            // type, but not inherited ones.
            foreach (PropertyInfo pi in obj.GetType().GetProperties(bf))
            {
                names.Add(pi.Name);
            }
            return names;
        }

        //获取property name和类型列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, string> GetPropertyNameTypes(object obj)
        {
            Dictionary<string, string> names = new Dictionary<string, string>();

            foreach (PropertyInfo pi in obj.GetType().GetProperties(bf))
            {
                // Each property name is mapped to the full name of its type, such as
                // "System.Int32".
                names.Add(pi.Name, pi.PropertyType.FullName);
            }
            return names;
        }
        //反射：MyClass 可动态添加，注意使用继承集合DataTable  
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ToDataTable(object objSource)
        {
            DataTable dt = null;

            // objSource must be enumerable; otherwise the as-cast gives null and GetEnumerator
            // throws NullReferenceException.
            IEnumerator IE = (objSource as System.Collections.IEnumerable).GetEnumerator();

            try
            {
                while (IE.MoveNext())
                {
                    object itemObj = IE.Current;

                    // The schema comes from the first item only, so an empty sequence leaves dt
                    // null and the caller receives null rather than an empty table.
                    if (dt == null)
                    {
                        List<string> columns = GetPropertyNames(itemObj);

                        dt = new DataTable("");

                        foreach (string column in columns)
                        {
                            DataColumn dc = new DataColumn();
                            // Every column is typed as string, whatever the property type is.
                            dc.DataType = Type.GetType("System.String");
                            dc.ColumnName = column;
                            dc.Caption = column;
                            dt.Columns.Add(dc);
                        }
                    }

                    DataRow dr = dt.NewRow();

                    // Values are read with the same bf lookup that named the columns, so their
                    // names match for items of the first item's type.
                    foreach (PropertyInfo pi in itemObj.GetType().GetProperties(bf))
                    {
                        dr[pi.Name] = pi.GetValue(itemObj, null);
                    }

                    dt.Rows.Add(dr);
                }
            }
            finally
            {
                // The enumerator is disposed here, as foreach would do, even if filling a row
                // throws.
                IDisposable disposable = IE as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            return dt;
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToString(object obj, bool outFieldType)
        {
            StringBuilder stringBuilder = new StringBuilder();

            Type type = obj.GetType();
            // Called without flags, GetProperties returns public instance and static properties,
            // including inherited ones.
            PropertyInfo[] propertyInfos = type.GetProperties();
            stringBuilder.Append("Field of " + type.Name + Environment.NewLine);
            for (int i = 0; i < propertyInfos.Length; i++)
            {
                PropertyInfo propertyInfo = propertyInfos[i];
                // A getter that throws is silently skipped, but the newline is still added, so
                // that member shows only its bracketed label.
                try
                {
                    // An Id of 3 prints as "    [Id:System.Int32]3" when outFieldType is true and
                    // "    [Id]3" when it is false.
                    stringBuilder.Append("    [" + propertyInfo.Name + (outFieldType ? ":" + propertyInfo.PropertyType.ToString() + "]" : "]"));
                    if (propertyInfo.GetValue(obj, null) != null)
                    {
                        stringBuilder.Append((propertyInfo.GetValue(obj, null)).ToString());
                    }
                }
                catch
                {
                }
                stringBuilder.Append(Environment.NewLine);
            }
            // Public fields are listed after the properties under the same header line.
            FieldInfo[] fieldInfos = type.GetFields();
            for (int i = 0; i < fieldInfos.Length; i++)
            {
                FieldInfo fieldInfo = fieldInfos[i];
                try
                {
                    stringBuilder.Append("    [" + fieldInfo.Name + (outFieldType ? ":" + fieldInfo.FieldType.ToString() + "]" : "]"));
                    if (fieldInfo.GetValue(obj) != null)
                    {
                        stringBuilder.Append((fieldInfo.GetValue(obj)).ToString());
                    }
                }
                catch
                {
                }
                stringBuilder.Append(Environment.NewLine);
            }
            return stringBuilder.ToString();

        }
    }

}

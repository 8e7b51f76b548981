/*
 * Maps between ADO.NET data and plain objects by reflection, matching columns to public properties
 * by name. DataTableToList and DataRowToEntity copy matching columns onto new instances, and
 * ListToDataTable builds a table from the properties of T. ReaderToEntity reads one record,
 * turning snake_case column names into PascalCase through GetPropertyName and converting values
 * through HackType. Each target type needs a public parameterless constructor for
 * Activator.CreateInstance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
namespace ValreRa.Libs.Libs.DB
{
    public class Reflecter
    {
        /// <summary>  
        /// DataTable 转换为List 集合  
        /// </summary>  
        public static IList<T> DataTableToList<T>(DataTable table) where T : class // 限制T必须是类  
        {
            // An empty table gives an empty list, not null.
            if (table.Rows.Count == 0)
            {
                return new List<T>();
            }
            IList<T> ts   = new List<T>();
            T        item = null;
            foreach (DataRow dr in table.Rows)
            {
                item = Activator.CreateInstance<T>(); // 动态创建T的实例  
                foreach (DataColumn dc in dr.Table.Columns) // 遍历 DataRow列集合  
                {
                    object value = dr[dc.ColumnName]; // 获取某一列的值  
                    // The lookup uses the exact, case-sensitive column name. Columns with no
                    // writable property of that name, and DBNull values, are skipped, so the
                    // property keeps its default. A value is set as stored, so its type must be
                    // assignable to the property type or SetValue throws.
                    PropertyInfo property = item.GetType().GetProperty(dc.ColumnName);// 获取指定名称的属性信息  
                    if (property != null && property.CanWrite && value != null && !Convert.IsDBNull(value))
                    {
                        property.SetValue(item, value, null); // 为类的属性进行赋值  
                    }
                }
                ts.Add(item);
            }
            return ts;
        }
        public static DataTable ListToDataTable<T>(IList<T> list) where T : class
        {
            // Null or empty input returns null instead of an empty table.
            if (list == null || list.Count <= 0)
            {
                return null;
            }

            // The table is named after T, and only public instance properties become columns.
            DataTable dt = new DataTable(typeof(T).Name);
            DataColumn column;
            DataRow dataRow;
            PropertyInfo[] myPropertyInfo = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            int length = myPropertyInfo.Length;
            bool addColumns = true;

            foreach (T t in list)
            {
                if (t == null) { continue; }
                dataRow = dt.NewRow();
                for (int i = 0; i < length; i++)
                {
                    PropertyInfo pi = myPropertyInfo[i];
                    string name = pi.Name;

                    // Columns are created only while filling the first non-null item, and later
                    // rows reuse them. If every item is null, the table has neither columns nor
                    // rows. A DataSet takes no Nullable<> column, so an int? property gets an int
                    // column, and a null value is stored as DBNull.
                    if (addColumns)
                    {
                        column = new DataColumn(name, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType);
                        dt.Columns.Add(column);
                    }

                    dataRow[name] = pi.GetValue(t, null) ?? DBNull.Value;
                }

                if (addColumns) { addColumns = false; }
                dt.Rows.Add(dataRow);
            }
            return dt;
        }
        /// <summary>
        /// 从DataRow中读取实体
        /// </summary>
        public static T DataRowToEntity<T>(DataRow r)
        {
            T entity = default(T);

            // Every property with a column of the same name is set, with DBNull written as null.
            // Properties without a matching column keep their defaults.
            entity = Activator.CreateInstance<T>();

            foreach (PropertyInfo p in entity.GetType().GetProperties())
            {
                if (r.Table.Columns.Contains(p.Name))
                {
                    object value = r[p.Name];
                    if (value.GetType() == typeof(DBNull))
                        value = null;
                    p.SetValue(entity, value, null);
                }
            }
            return entity;
        }
        public static T ReaderToEntity<T>(IDataReader dr)
        {

            try
            {
                // The reader is disposed on leaving whether or not a record was read, so the
                // caller cannot use it again. Only the first record is mapped, and an empty reader
                // gives default(T).
                using (dr)
                {
                    if (dr.Read())
                    {
                        Type t = typeof(T);
                        T v = Activator.CreateInstance<T>();

                        for (int i = 0; i < dr.FieldCount; i++)
                        {

                            // DBNull, and any value whose ToString is empty, is skipped, so an
                            // empty string column leaves its property unset.
                            if (!IsNullOrDbNull(dr[i]))
                            {
                                // Column "user_name" looks up property "UserName". Every non-empty
                                // column needs such a property, or property is null and SetValue
                                // throws.
                                PropertyInfo property = t.GetProperty(GetPropertyName(dr.GetName(i)));
                                property.SetValue(v, HackType(dr[i], property.PropertyType), null);

                            }
                        }
                        return v;
                    }
                    else { return default(T); }
                }
            }
            catch (Exception) { throw; }
        }
        private static object HackType(object value, Type conversionType)
        {
            // For a Nullable<T> target the value is converted to T instead, because
            // Convert.ChangeType does not convert to Nullable types. For example, a decimal 5 for
            // an int? property becomes int 5, which then boxes into the nullable property.
            if (conversionType.IsGenericType && conversionType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                if (value == null)
                    return null;
                System.ComponentModel.NullableConverter nullableConverter = new System.ComponentModel.NullableConverter(conversionType);
                conversionType = nullableConverter.UnderlyingType;
            }
            return Convert.ChangeType(value, conversionType);
        }
        private static bool IsNullOrDbNull(object obj)
        {

            // A null obj makes ToString throw, so this expects DBNull rather than null for empty
            // fields, as IDataReader indexers return.
            return (obj is DBNull || string.IsNullOrEmpty(obj.ToString())) ? true : false;
        }
        private static string GetPropertyName(string column)
        {
            // Each underscore-separated part gets its first letter upper-cased and the rest kept
            // as is. So "user_name" gives "UserName", "a_b" gives "AB", and "userName" stays
            // "UserName".
            string[]         colname = column.Split('_');
            short            i;
            string           temp = "";
            column = "";
            for (i = 0; i <= colname.Length - 1; i++)
            {
                if (colname[i].Length > 1)
                {
                    temp = colname[i].Substring(0, 1).ToUpper();
                    column = column + temp + colname[i].Substring(1);
                }
                else
                {
                    column += colname[i].Substring(0, 1).ToUpper();
                }
            }
            return column;
        }
    }

}

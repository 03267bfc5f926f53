using System;
using System.Globalization;
using System.Reflection;

namespace Assets.Scripts.Basic
{
    /// <summary>
    /// Reflection bridge for Lua: classes, methods, fields and properties reached by name. Parameter
    /// types are given as type names; each value is converted to its named type before the call.
    /// </summary>
    public class LuaCallCSharpUtil
    {
        public static BindingFlags common_BindFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static BindingFlags call_BindFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public Type GetType(string className)
        {
            return FindType(className);
        }

        /// <summary>The type of that full name in any loaded assembly.</summary>
        static Type FindType(string className)
        {
            Type t = Type.GetType(className);
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            for (int i = 0; t == null && i < assemblies.Length; i++)
            {
                t = assemblies[i].GetType(className);
            }
            if (t == null)
            {
                throw new TypeLoadException("type not found: " + className);
            }
            return t;
        }

        static Type[] GetTypes(string[] typeNames)
        {
            typeNames = typeNames ?? new string[0];
            Type[] types = new Type[typeNames.Length];
            for (int i = 0; i < types.Length; i++)
            {
                types[i] = FindType(typeNames[i]);
            }
            return types;
        }

        public static object[] GetObjectArray(string[] typeNames, object[] values)
        {
            typeNames = typeNames ?? new string[0];
            object[] list = new object[typeNames.Length];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = GetObjectValueByParameterType(typeNames[i], values != null && i < values.Length ? values[i] : null);
            }
            return list;
        }

        public static object GetObjectValueByParameterType(string typeName, object value)
        {
            Type t = FindType(typeName);
            if (value == null || t.IsInstanceOfType(value))
            {
                return value;
            }
            if (t.IsEnum)
            {
                return Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        static MethodInfo FindMethod(Type t, string method, string[] paramTypes)
        {
            MethodInfo m = t.GetMethod(method, call_BindFlags, null, GetTypes(paramTypes), null);
            if (m == null)
            {
                throw new MissingMethodException(t.FullName, method);
            }
            return m;
        }

        public static object CallStatic(string className, string method, string[] paramTypes, object[] values)
        {
            return FindMethod(FindType(className), method, paramTypes).Invoke(null, GetObjectArray(paramTypes, values));
        }

        public static object CallMethodByInstance(object obj, string method, string[] paramTypes, object[] values)
        {
            return FindMethod(obj.GetType(), method, paramTypes).Invoke(obj, GetObjectArray(paramTypes, values));
        }

        public static void Invoke(object obj, string method, string[] paramTypes, object[] values)
        {
            CallMethodByInstance(obj, method, paramTypes, values);
        }

        static FieldInfo FindField(Type t, string field)
        {
            FieldInfo f = t.GetField(field, common_BindFlags);
            if (f == null)
            {
                throw new MissingFieldException(t.FullName, field);
            }
            return f;
        }

        static PropertyInfo FindProperty(Type t, string property)
        {
            PropertyInfo p = t.GetProperty(property, common_BindFlags);
            if (p == null)
            {
                throw new MissingMemberException(t.FullName, property);
            }
            return p;
        }

        public static object GetFieldValueByClassName(string className, string field)
        {
            return FindField(FindType(className), field).GetValue(null);
        }

        public static object GetFieldValueByInstance(object obj, string field)
        {
            return FindField(obj.GetType(), field).GetValue(obj);
        }

        public static void SetFieldValueByInstance(object obj, string field, string typeName, object value)
        {
            FindField(obj.GetType(), field).SetValue(obj, GetObjectValueByParameterType(typeName, value));
        }

        public static void SetFieldValueByClassName(string className, string field, string typeName, object value)
        {
            FindField(FindType(className), field).SetValue(null, GetObjectValueByParameterType(typeName, value));
        }

        public static object GetPropertyValueByClassName(string className, string property)
        {
            return FindProperty(FindType(className), property).GetValue(null, null);
        }

        public static object GetPropertyValueByInstance(object obj, string property)
        {
            return FindProperty(obj.GetType(), property).GetValue(obj, null);
        }

        public static void SetPropertyValueByInstance(object obj, string property, string typeName, object value)
        {
            FindProperty(obj.GetType(), property).SetValue(obj, GetObjectValueByParameterType(typeName, value), null);
        }

        public static void SetPropertyValueByClassName(string className, string property, string typeName, object value)
        {
            FindProperty(FindType(className), property).SetValue(null, GetObjectValueByParameterType(typeName, value), null);
        }

        public static object CreateInstance(string className)
        {
            return Activator.CreateInstance(FindType(className), true);
        }

        /// <summary>Looks the class up in this assembly only (the game's own classes).</summary>
        public static object CreateInstance2(string className)
        {
            return Assembly.GetExecutingAssembly().CreateInstance(className);
        }

        public static object CreateInstanceWithParameter(string className, string[] paramTypes, object[] values)
        {
            ConstructorInfo c = FindType(className).GetConstructor(common_BindFlags & ~BindingFlags.Static, null, GetTypes(paramTypes), null);
            if (c == null)
            {
                throw new MissingMethodException(className, ".ctor");
            }
            return c.Invoke(GetObjectArray(paramTypes, values));
        }
    }
}

/*
 * Lets enum fields carry a display text through a field attribute and adds extension helpers that
 * read that text back, cast objects, serialize objects to JSON and turn enums into ints.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Reflection;

namespace Elite.galnoFen.Common
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class EliteAttribute : Attribute
    {
        protected string _description;
        public EliteAttribute(string sDescription)
        {
            this._description = sDescription;
        }

        public string Description
        {
            get { return _description; }
        }
    }

    public static class ExtentMethod
    {
        public static T ToType<T>(this Object obj)
        {
            return (T)obj;
        }

        public static string GetDescription(this Enum value)
        {
            Type type = value.GetType();
            Type attType = typeof(EliteAttribute);
            // Combined flag values or numbers without a named member have no matching field, so
            // GetField returns null and the enum's own ToString text is returned.
            FieldInfo fieldInfo = type.GetField(value.ToString());

            if (fieldInfo != null && fieldInfo.IsDefined(attType))
            {
                EliteAttribute eliteAttribute = fieldInfo.GetCustomAttribute<EliteAttribute>();
                return eliteAttribute.Description;

            }
            return value.ToString();
        }

        public static string ToJsonString(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }



        public static int ToInt(this Enum en)
        {
            // Converts through the enum's underlying value, so a value outside int range throws
            // OverflowException.
            return Convert.ToInt32(en);
        }
    }
}

// Stand-in for Sunny.UI: the enums, static helpers and the extension method the program uses
// (style values, a point-in-rectangle test, reading a JSON file, switching on double buffering).
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Sunny.UI
{
    public enum UIStyle { Custom }

    public enum UICornerRadiusSides { None }

    public enum UIDropDownStyle { DropDownList }

    public enum UIMenuStyle { Custom }

    public static class Drawing
    {
        public static bool InRect(Point point, Rectangle rect) => rect.Contains(point);
    }

    public static class Json
    {
        /// <summary>Reads a JSON file into T; a missing or unreadable file gives default(T).</summary>
        public static T DeserializeFromFile<T>(string path, Encoding encoding)
        {
            try { return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path, encoding)) : default(T); }
            catch (Exception) { return default(T); }
        }
    }

    public static class ControlExtension
    {
        /// <summary>Sets the control's protected DoubleBuffered property.</summary>
        public static void DoubleBuffered(this Control control, bool value) =>
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, value, null);
    }
}

// Some files import this namespace without using anything from it; it needs a type to exist.
namespace Sunny.UI.Win32 { internal static class NamespaceMarker { } }

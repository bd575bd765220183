using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Reaches the private parts of the program and the controls, as their own event handlers do.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object o, string name)
        {
            for (System.Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    return (T)f.GetValue(o);
                }
            }
            throw new System.MissingFieldException(name);
        }

        /// <summary>
        /// Calls the nearest method of that name and number of arguments, private or protected.
        /// </summary>
        public static object Call(object o, string name, params object[] args)
        {
            for (System.Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(All | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    return m.Invoke(o, args);
                }
            }
            throw new System.MissingMethodException(name);
        }

        public static MouseEventArgs Left(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        /// <summary>
        /// The shade of a plain placeholder image.
        /// </summary>
        public static Color Shade(Image image)
        {
            return ((Bitmap)image).GetPixel(0, 0);
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }
    }
}

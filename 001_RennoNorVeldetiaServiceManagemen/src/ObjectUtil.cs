/*
 * Reads a property value by reflection, public or non-public, and follows a dotted path such as
 * "A.B" one level at a time.
 */
using System;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public class ObjectUtil
    {
        private static object GetPropertyValueFormObject(object obj, string propertyName)
        {
            var vo = obj;
            object result = null;
            // IndexOf > 0 needs a dot after the first character; a name that starts with a dot
            // takes the single-property branch.
            if (propertyName.IndexOf(".") > 0)
            {
                var keys = propertyName.Split(new char[] { '.' });
                var t = vo;
                for (int i = 0; i < keys.Length; i++)
                {
                    var prop = t.GetType().GetProperty(keys[i], System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // An unknown segment is skipped and t is left unchanged, so for "A.X.B" the
                    // property B is read from A's value.
                    if (prop != null)
                        t = prop.GetValue(t, null);
                }
                result = t;
            }
            else
            {
                var prop = vo.GetType().GetProperty(propertyName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                if (prop != null)
                    result = prop.GetValue(vo, null);
            }
            return result;
        }
    }
}

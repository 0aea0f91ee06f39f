/*
 * Restricts binary deserialization to an allow-list. The binder resolves each stored type name and
 * accepts it only if it comes from this library's own assembly or is one of a few framework types;
 * any other type stops the load.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary> 只允许工程文件中出现的类型：本库的类型及其用到的框架类型 </summary>
    internal sealed class CDataBinder : SerializationBinder
    {
        /// <summary>
        /// Any other type name stops the load with a SerializationException, as CPlnSolBinder does.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType returns null for a name it cannot resolve, and that is rejected the
            // same way as a disallowed type.
            Type cType = Type.GetType(typeName + ", " + assemblyName);
            if (cType != null && IsAllowed(cType))
            {
                return cType;
            }
            throw new SerializationException("不允许的类型: " + typeName);
        }

        /// <summary>
        /// Arrays and generic types are checked recursively, so double[,] passes through its
        /// primitive element type. A generic type passes only when every type argument passes and
        /// the generic itself comes from this assembly or from System.Collections.Generic in the
        /// core library. Non-primitive framework types such as decimal or DateTime are rejected.
        /// </summary>
        private static bool IsAllowed(Type cType)
        {
            // 数组看元素类型，泛型集合看类型参数
            if (cType.IsArray)
            {
                return IsAllowed(cType.GetElementType());
            }
            if (cType.IsGenericType)
            {
                foreach (Type cArg in cType.GetGenericArguments())
                {
                    if (!IsAllowed(cArg)) return false;
                }
                return cType.Assembly == typeof(CDataBinder).Assembly
                    || (cType.Assembly == typeof(object).Assembly && cType.Namespace == "System.Collections.Generic");
            }
            return cType.Assembly == typeof(CDataBinder).Assembly || cType.IsPrimitive || cType.IsEnum
                || cType == typeof(string) || cType == typeof(ArrayList) || cType == typeof(Point)
                || cType == typeof(Color) || cType == typeof(Font) || cType == typeof(Bitmap);
        }
    }
}

/*
 * Restricts which types a BinaryFormatter may create when it rebuilds stored exception data,
 * resolving each requested name and refusing anything outside a small allowed set.
 */
using System;
using System.Runtime.Serialization;

namespace Torrera.Transfer.Core
{
    public class WrapExceptionBaseBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;

            // A bare type name is looked up in the calling assembly and the core library, so
            // "System.Exception" resolves here; only if this fails is the assembly name appended.
            typeToDeserialize = Type.GetType(typeName, false);

            if (typeToDeserialize == null && !string.IsNullOrEmpty(assemblyName))
            {
                typeToDeserialize = Type.GetType(typeName + ", " + assemblyName, false);
            }

            if (typeToDeserialize == null || !IsExceptionContentType(typeToDeserialize))
            {
                throw new SerializationException("Type is not permitted in exception data: " + typeName);
            }

            return typeToDeserialize;
        }

        private static bool IsExceptionContentType(Type type)
        {
            // Exception types and enums are allowed, as is the core library's dictionary type
            // behind Exception.Data; DeclaringType lets its nested types pass, and a same-named
            // type from another assembly is refused.
            if (typeof(Exception).IsAssignableFrom(type) || type.IsEnum)
            {
                return true;
            }

            Type outer = type.DeclaringType ?? type;
            return outer.Assembly == typeof(object).Assembly
                && outer.FullName == "System.Collections.ListDictionaryInternal";
        }
    }
}

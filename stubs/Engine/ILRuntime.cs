// Stand-in for the ILRuntime runtime surface that the generated CLR bindings call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj);
    public delegate object CLRFieldGetterDelegate(ref object target);
    public delegate void CLRFieldSetterDelegate(ref object target, object value);
    public delegate object CLRCreateArrayInstanceDelegate(int size);

    public interface CrossBindingAdaptorType
    {
        object ILInstance { get; }
    }

    public class AppDomain
    {
        public readonly Dictionary<MethodBase, CLRRedirectionDelegate> Redirections = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        public readonly Dictionary<FieldInfo, CLRFieldGetterDelegate> FieldGetters = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        public readonly Dictionary<FieldInfo, CLRFieldSetterDelegate> FieldSetters = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
        public readonly Dictionary<Type, CLRCreateArrayInstanceDelegate> ArrayCreators = new Dictionary<Type, CLRCreateArrayInstanceDelegate>();

        static T Checked<T>(T member, Delegate handler) where T : class
        {
            if (member == null)
                throw new ArgumentNullException("member", "no member found for the binding handler " + handler.Method.DeclaringType.Name + "." + handler.Method.Name);
            return member;
        }

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            Redirections[Checked(mi, func)] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            FieldGetters[Checked(f, getter)] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            FieldSetters[Checked(f, setter)] = setter;
        }

        public void RegisterCLRCreateArrayInstance(Type t, CLRCreateArrayInstanceDelegate createArray)
        {
            ArrayCreators[Checked(t, createArray)] = createArray;
        }

        // Calls the redirection registered for the member as the interpreter does: `this` (unless
        // static or a constructor) and the arguments go on the stack in call order.
        public object Invoke(MethodBase method, object instance, params object[] args)
        {
            CLRRedirectionDelegate func;
            if (!Redirections.TryGetValue(method, out func))
                throw new InvalidOperationException("no redirection registered for " + method.DeclaringType + "." + method.Name);
            return new ILIntepreter(this).Call(func, method, instance, args ?? new object[0]);
        }

        public object GetFieldValue(FieldInfo field, object target)
        {
            return FieldGetters[field](ref target);
        }

        public void SetFieldValue(FieldInfo field, ref object target, object value)
        {
            FieldSetters[field](ref target, value);
        }

        public Array CreateArray(Type elementType, int size)
        {
            return (Array)ArrayCreators[elementType](size);
        }
    }
}

namespace ILRuntime.Runtime.Stack
{
    /// <summary>
    /// The stub names only the plain value kinds and Object; ILRuntime's own enum also has
    /// reference and value-type kinds, which nothing here produces.
    /// </summary>
    public enum ObjectTypes
    {
        Null,
        Integer,
        Long,
        Float,
        Double,
        Object
    }

    // Integers, bools and chars sit in Value; a long keeps its high half in Value and its low half
    // in ValueLow; an object is an index into the managed stack.
    [StructLayout(LayoutKind.Sequential)]
    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;
        public int ValueLow;

        public static unsafe object ToObject(StackObject* esp, Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Long:
                    return ReadLong(esp);
                case ObjectTypes.Float:
                    return *(float*)&esp->Value;
                case ObjectTypes.Double:
                    return BitConverter.Int64BitsToDouble(ReadLong(esp));
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }

        static unsafe long ReadLong(StackObject* esp)
        {
            return (long)(((ulong)(uint)esp->Value << 32) | (uint)esp->ValueLow);
        }

        /// <summary>
        /// ILRuntime itself stores a long by writing it through a pointer at Value, so on
        /// little-endian machines Value holds the low half, the reverse of this stub.
        /// </summary>
        internal static unsafe void WriteLong(StackObject* esp, ObjectTypes type, long v)
        {
            esp->ObjectType = type;
            esp->Value = (int)(v >> 32);
            esp->ValueLow = (int)v;
        }
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

    public unsafe class ILIntepreter
    {
        readonly List<object> mStack = new List<object>();

        public ILIntepreter(AppDomain domain)
        {
            AppDomain = domain;
        }

        public AppDomain AppDomain { get; private set; }

        public IList<object> ManagedStack
        {
            get { return mStack; }
        }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            if (obj == null)
            {
                *esp = default(StackObject);
                return esp + 1;
            }
            if (!isBox && obj.GetType().IsPrimitive)
            {
                switch (Type.GetTypeCode(obj.GetType()))
                {
                    case TypeCode.Boolean:
                        return PushInt(esp, (bool)obj ? 1 : 0);
                    case TypeCode.Char:
                        return PushInt(esp, (char)obj);
                    case TypeCode.Int64:
                        StackObject.WriteLong(esp, ObjectTypes.Long, (long)obj);
                        return esp + 1;
                    case TypeCode.UInt64:
                        StackObject.WriteLong(esp, ObjectTypes.Long, unchecked((long)(ulong)obj));
                        return esp + 1;
                    case TypeCode.Single:
                        esp->ObjectType = ObjectTypes.Float;
                        *(float*)&esp->Value = (float)obj;
                        esp->ValueLow = 0;
                        return esp + 1;
                    case TypeCode.Double:
                        StackObject.WriteLong(esp, ObjectTypes.Double, BitConverter.DoubleToInt64Bits((double)obj));
                        return esp + 1;
                    default:
                        return PushInt(esp, unchecked((int)Convert.ToInt64(obj)));
                }
            }
            esp->ObjectType = ObjectTypes.Object;
            esp->Value = mStack.Count;
            esp->ValueLow = 0;
            mStack.Add(obj);
            return esp + 1;
        }

        static StackObject* PushInt(StackObject* esp, int v)
        {
            esp->ObjectType = ObjectTypes.Integer;
            esp->Value = v;
            esp->ValueLow = 0;
            return esp + 1;
        }

        // Releases a slot; an object slot gives its managed-stack entry back.
        public void Free(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.Object)
            {
                mStack[esp->Value] = null;
                while (mStack.Count > 0 && mStack[mStack.Count - 1] == null)
                    mStack.RemoveAt(mStack.Count - 1);
            }
            *esp = default(StackObject);
        }

        internal object Call(Enviorment.CLRRedirectionDelegate func, MethodBase method, object instance, object[] args)
        {
            bool isCtor = method is ConstructorInfo;
            StackObject* stackBase = stackalloc StackObject[args.Length + 2];
            StackObject* esp = stackBase;
            if (!method.IsStatic && !isCtor)
                esp = PushObject(esp, mStack, instance);
            foreach (object arg in args)
                esp = PushObject(esp, mStack, arg);
            // The redirection gets an empty CLRMethod, whereas the ILRuntime interpreter passes
            // the resolved method with its declaring type and parameters.
            StackObject* top = func(this, esp, mStack, new CLRMethod(), isCtor);
            if (top != stackBase && top != stackBase + 1)
                throw new InvalidOperationException(method.Name + " left " + (top - stackBase) + " slots on the stack");
            if (top == stackBase)
                return null;
            object result = StackObject.ToObject(stackBase, AppDomain, mStack);
            Free(stackBase);
            Type type = isCtor ? method.DeclaringType : ((MethodInfo)method).ReturnType;
            return type.CheckCLRTypes(result);
        }
    }
}

namespace ILRuntime.CLR.Method
{
    public class CLRMethod
    {
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        // Turns an interpreter stack value into the CLR type a call expects: integers become
        // bool, char, enums and the narrower or unsigned integer types.
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            // ILRuntime's own CheckCLRTypes also unwraps interpreted-type instances and adaptors;
            // this stub converts only null, enums and primitive numbers.
            if (obj == null || pt.IsInstanceOfType(obj))
                return obj;
            if (pt.IsEnum)
                return Enum.ToObject(pt, obj);
            if (obj is int || obj is long)
            {
                long v = Convert.ToInt64(obj);
                switch (Type.GetTypeCode(pt))
                {
                    case TypeCode.Boolean: return v != 0;
                    case TypeCode.Char: return (char)v;
                    case TypeCode.SByte: return (sbyte)v;
                    case TypeCode.Byte: return (byte)v;
                    case TypeCode.Int16: return (short)v;
                    case TypeCode.UInt16: return (ushort)v;
                    case TypeCode.Int32: return (int)v;
                    case TypeCode.UInt32: return (uint)v;
                    case TypeCode.Int64: return v;
                    case TypeCode.UInt64: return (ulong)v;
                    case TypeCode.Single: return (float)v;
                    case TypeCode.Double: return (double)v;
                }
            }
            if (obj is float && pt == typeof(double))
                return (double)(float)obj;
            if (obj is double && pt == typeof(float))
                return (float)(double)obj;
            return obj;
        }
    }
}

// An empty namespace is invisible to other assemblies; one internal type makes the bindings' usings resolve.
namespace ILRuntime.Reflection
{
    class NamespaceMarker
    {
    }
}

namespace ILRuntime.CLR.TypeSystem
{
    class NamespaceMarker
    {
    }
}

/*
 * Routes two static reflection calls on Type, lookup by runtime handle and lookup by name, from
 * interpreted code to the real CLR methods. Register resolves each overload by its exact parameter
 * list and attaches a handler. Each handler reads its single argument from the slot just below the
 * stack top, frees that slot, calls the CLR method, and pushes the returned Type into the same
 * slot, so the call consumes one slot and produces one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
using CLRExtensions = ILRuntime.CLR.Utils.Extensions;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class System_Type_Binding
    {
        public static void Register(AppDomain app)
        {
            // DeclaredOnly limits the search to members declared on Type itself. Together with the
            // exact argument arrays this picks one overload, and GetMethod yields null when
            // nothing matches.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(Type);

            args = new Type[] { typeof(RuntimeTypeHandle) };
            method = type.GetMethod("GetTypeFromHandle", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTypeFromHandle_0);

            args = new Type[] { typeof(string) };
            method = type.GetMethod("GetType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetType_1);
        }

        private static StackObject* GetTypeFromHandle_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // The result goes where the only argument was, so the stack depth after the call
            // equals the depth before it minus the argument plus the result.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            RuntimeTypeHandle handle = (RuntimeTypeHandle)CLRExtensions.CheckCLRTypes(typeof(RuntimeTypeHandle), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            Type result = Type.GetTypeFromHandle(handle);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* GetType_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            string typeName = (string)CLRExtensions.CheckCLRTypes(typeof(string), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // Type.GetType(string) returns null for a name it cannot resolve, and that null is
            // what gets pushed.
            Type result = Type.GetType(typeName);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}

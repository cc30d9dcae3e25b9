/*
 * Redirects ulong's parameterless ToString: Register finds it among the members declared on ulong,
 * and ToString_0 reads the receiver through GetInstance from the single slot under the stack top,
 * formats it, and pushes the string into that slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe partial class System_UInt64_Binding
    {
        public static void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(ulong);

            args = new Type[0];
            method = type.GetMethod("ToString", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ToString_0);
        }

        private static StackObject* ToString_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            ulong instance = GetInstance(domain, ptr, __mStack);

            // With no format argument the digits come out plainly, so 18446744073709551615 becomes
            // "18446744073709551615".
            string result = instance.ToString();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        /// <summary>
        /// Reads the slot as an object, passes it through CheckCLRTypes for ulong and unboxes the
        /// returned value, so the handler works on a copy of the receiver.
        /// </summary>
        private static ulong GetInstance(AppDomain domain, StackObject* ptr, IList<object> __mStack)
        {
            return (ulong)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(ulong), StackObject.ToObject(ptr, domain, __mStack));
        }
    }
}

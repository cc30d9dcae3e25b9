/*
 * Lets interpreted code call uint.Parse natively: Register looks up the static Parse(string)
 * method and maps it to Parse_0, which takes the string from the slot below the stack top, frees
 * it, parses it and writes the uint into that same slot.
 */
using System;
using System.Reflection;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe partial class System_UInt32_Binding
    {
        /// <summary>
        /// Only the one-string Parse overload is redirected.
        /// </summary>
        public static void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(uint);

            args = new Type[] { typeof(string) };
            method = type.GetMethod("Parse", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Parse_0);
        }

        private static ILRuntime.Runtime.Stack.StackObject* Parse_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr;
            ILRuntime.Runtime.Stack.StackObject* ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            string s = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // uint.Parse throws for null, for text that is not a number and for values outside 0
            // to 4294967295. For example, "42" yields 42, while "4294967296" and "-1" throw, and
            // the exception leaves this handler before anything is pushed.
            uint result = uint.Parse(s);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}

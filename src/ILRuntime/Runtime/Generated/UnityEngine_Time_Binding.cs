/*
 * Redirects three static UnityEngine.Time getters, realtimeSinceStartup, time and deltaTime, for
 * interpreted scripts. Register finds each parameterless accessor by name and registers its
 * handler. Each handler takes nothing from the evaluation stack, reads the property at the moment
 * of the call and pushes the float value as a new top slot, so each call grows the stack by one.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;

    internal partial class UnityEngine_Time_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection1;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection2;

        public UnityEngine_Time_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // 30 is DeclaredOnly | Instance | Static | Public; the Static flag is what lets these
            // static accessors be found.
            System.Reflection.BindingFlags flag = ((System.Reflection.BindingFlags)30);
            System.Type[] args = new System.Type[0];
            // Three slots, one per registered getter, filled in order 0 to 2.
            System.Reflection.MethodBase[] methods = new System.Reflection.MethodBase[3];
            System.Type type = typeof(UnityEngine.Time);
            args = new System.Type[]{};
            methods[0] = type.GetMethod("get_realtimeSinceStartup", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[0], get_realtimeSinceStartup_0);
            args = new System.Type[]{};
            methods[1] = type.GetMethod("get_time", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[1], get_time_1);
            args = new System.Type[]{};
            methods[2] = type.GetMethod("get_deltaTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[2], get_deltaTime_2);
        }

        /// <summary>
        /// Static with no arguments: __ret = __esp - 0 is the current top, so the value is added
        /// above the caller's slots rather than replacing one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_realtimeSinceStartup_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = UnityEngine.Time.realtimeSinceStartup;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same pattern as get_realtimeSinceStartup_0: the value is read fresh on every call and is
        /// not stored in this class.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_time_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = UnityEngine.Time.time;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same zero-argument static pattern: deltaTime is pushed as one new slot on top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_deltaTime_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = UnityEngine.Time.deltaTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}

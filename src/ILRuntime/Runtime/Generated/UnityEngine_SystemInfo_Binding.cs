/*
 * Makes four static UnityEngine.SystemInfo getters callable from interpreted script code through
 * native redirections instead of reflection. Register finds each getter by its compiled accessor
 * name and registers it with the AppDomain together with a static handler. After that, a script
 * call to the getter runs the handler directly. Each handler consumes nothing from the
 * interpreter's evaluation stack, reads the property at the moment of the call and pushes the
 * value as one new slot. Register must run on the AppDomain before scripts call these getters for
 * the redirection to take effect.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;

    internal class UnityEngine_SystemInfo_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection1;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection2;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection3;

        public UnityEngine_SystemInfo_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // BindingFlags value 30 is DeclaredOnly | Instance | Static | Public, so only public
            // members declared on SystemInfo itself are found, whether static or not.
            System.Reflection.BindingFlags flag = ((System.Reflection.BindingFlags)30);
            System.Type[] args = new System.Type[0];
            System.Reflection.MethodBase[] methods = new System.Reflection.MethodBase[4];
            System.Type type = typeof(UnityEngine.SystemInfo);
            // Property getters take no parameters, so the empty type array picks the parameterless
            // accessor.
            args = new System.Type[]{};
            methods[0] = type.GetMethod("get_operatingSystem", flag, null, args, null);
            // The handler is tied to this exact MethodBase, so the slot order in methods and the
            // order of the handlers below do not have to match.
            app.RegisterCLRMethodRedirection(methods[0], get_operatingSystem_0);
            args = new System.Type[]{};
            methods[1] = type.GetMethod("get_deviceModel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[1], get_deviceModel_1);
            args = new System.Type[]{};
            methods[2] = type.GetMethod("get_deviceType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[2], get_deviceType_2);
            args = new System.Type[]{};
            methods[3] = type.GetMethod("get_deviceUniqueIdentifier", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[3], get_deviceUniqueIdentifier_3);
        }

        /// <summary>
        /// Static getter with no arguments: nothing is popped, so __ret is __esp itself and the
        /// string becomes a new slot on top. The pointer PushObject returns is handed back as the
        /// new stack top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_operatingSystem_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = UnityEngine.SystemInfo.operatingSystem;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_deviceModel_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = UnityEngine.SystemInfo.deviceModel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_deviceType_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = UnityEngine.SystemInfo.deviceType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same pattern as the other handlers: the identifier string is read on every call and
        /// pushed onto the top of the stack without consuming any slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_deviceUniqueIdentifier_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}

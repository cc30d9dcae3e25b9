/*
 * Redirects script reads of the instance property TextAsset.text to a native handler. Register
 * resolves the accessor by reflection and registers get_text_0, which takes the TextAsset from the
 * stack and leaves the text string in its place.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;

    internal class UnityEngine_TextAsset_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;

        public UnityEngine_TextAsset_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = ((System.Reflection.BindingFlags)30);
            System.Type[] args = new System.Type[0];
            System.Reflection.MethodBase[] methods = new System.Reflection.MethodBase[4];
            System.Type type = typeof(UnityEngine.TextAsset);
            args = new System.Type[]{};
            // Only slot 2 of the methods array is filled, and it is passed straight to
            // registration.
            methods[2] = type.GetMethod("get_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[2], get_text_0);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_text_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            // One slot is consumed, the receiver, and __ret points at it, so the string overwrites
            // the receiver instead of growing the stack.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into a CLR object, using __domain and __mStack, and
            // CheckCLRTypes coerces it to TextAsset. Free then releases the slot before the result
            // is written there.
            UnityEngine.TextAsset instance_of_this_method = (UnityEngine.TextAsset)typeof(UnityEngine.TextAsset).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.text;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}

/*
 * Redirects the width and height getters of UnityEngine.Texture for interpreted scripts. Register
 * resolves both parameterless accessors on Texture and registers a handler for each. Each handler
 * reads the receiver from the top stack slot, frees it and pushes the integer property in that
 * same slot, so the stack height is unchanged.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;

    internal partial class UnityEngine_Texture_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection1;

        public UnityEngine_Texture_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // 30 is DeclaredOnly | Instance | Static | Public, so the accessors must be declared
            // on Texture itself for GetMethod to return them.
            System.Reflection.BindingFlags flag = ((System.Reflection.BindingFlags)30);
            System.Type[] args = new System.Type[0];
            System.Reflection.MethodBase[] methods = new System.Reflection.MethodBase[2];
            System.Type type = typeof(UnityEngine.Texture);
            args = new System.Type[]{};
            methods[0] = type.GetMethod("get_width", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[0], get_width_0);
            args = new System.Type[]{};
            methods[1] = type.GetMethod("get_height", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[1], get_height_1);
        }

        /// <summary>
        /// The receiver is cast to Texture, so an instance of any Texture subclass, such as
        /// Texture2D, passes the cast.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_width_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot through __domain and __mStack, and CheckCLRTypes coerces
            // it to Texture. The explicit cast throws if the result is another type.
            UnityEngine.Texture instance_of_this_method = (UnityEngine.Texture)typeof(UnityEngine.Texture).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            // width is read from the object at call time; nothing is cached between calls.
            var result_of_this_method = instance_of_this_method.width;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Mirror of get_width_0: one slot is consumed, __ret = __esp - 1, and height is pushed in
        /// its place.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_height_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Texture instance_of_this_method = (UnityEngine.Texture)typeof(UnityEngine.Texture).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.height;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}

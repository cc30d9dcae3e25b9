/*
 * Redirects four instance getters of UnityEngine.TextGenerator, lineCount, characterCountVisible,
 * lines and characters, to native handlers for interpreted scripts. Register looks each accessor
 * up by name and pairs it with its handler. The handlers are written in a different order than
 * they are registered, which does not matter because each registration links a specific MethodBase
 * to a specific delegate. Every handler has one shape: read the TextGenerator receiver from the
 * top stack slot, free that slot, read the property, and push the result into the freed slot, so
 * the call leaves the stack height unchanged.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;

    internal partial class UnityEngine_TextGenerator_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection1;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection2;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection3;

        public UnityEngine_TextGenerator_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // 30 selects DeclaredOnly | Instance | Static | Public, so only public members that
            // TextGenerator declares itself are matched.
            System.Reflection.BindingFlags flag = ((System.Reflection.BindingFlags)30);
            System.Type[] args = new System.Type[0];
            System.Reflection.MethodBase[] methods = new System.Reflection.MethodBase[4];
            System.Type type = typeof(UnityEngine.TextGenerator);
            // All four accessors are parameterless getters, hence the empty argument type array
            // for each lookup.
            args = new System.Type[]{};
            methods[0] = type.GetMethod("get_lineCount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[0], get_lineCount_0);
            args = new System.Type[]{};
            methods[1] = type.GetMethod("get_characterCountVisible", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[1], get_characterCountVisible_1);
            args = new System.Type[]{};
            methods[2] = type.GetMethod("get_lines", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[2], get_lines_2);
            args = new System.Type[]{};
            methods[3] = type.GetMethod("get_characters", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[3], get_characters_3);
        }

        /// <summary>
        /// __esp - 1 is the receiver pushed by the caller, and __ret is the same slot. The lines
        /// value replaces the receiver, and the returned pointer leaves the stack the same height
        /// as before the call.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_lines_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes coerces the value read from the slot to TextGenerator. The explicit
            // cast throws InvalidCastException if the coerced value is of another type.
            UnityEngine.TextGenerator instance_of_this_method = (UnityEngine.TextGenerator)typeof(UnityEngine.TextGenerator).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            // The receiver slot is freed before the property read so PushObject can reuse it for
            // the result.
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.lines;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same receiver handling as get_lines_2, returning the characters value in the receiver's
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_characters_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.TextGenerator instance_of_this_method = (UnityEngine.TextGenerator)typeof(UnityEngine.TextGenerator).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.characters;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Returns lineCount, an int, in the slot the receiver occupied. The value is read from the
        /// generator at call time, and nothing is cached here.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_lineCount_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.TextGenerator instance_of_this_method = (UnityEngine.TextGenerator)typeof(UnityEngine.TextGenerator).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.lineCount;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Returns characterCountVisible using the same one-slot pop and push as the other instance
        /// getters in this class.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_characterCountVisible_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.TextGenerator instance_of_this_method = (UnityEngine.TextGenerator)typeof(UnityEngine.TextGenerator).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.characterCountVisible;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}

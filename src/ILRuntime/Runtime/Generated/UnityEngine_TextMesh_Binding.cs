/*
 * Redirects one getter and three setters of UnityEngine.TextMesh for interpreted scripts: font is
 * read, while text, fontSize and color are written. Register resolves each accessor by name and
 * exact parameter type, then registers its handler with the AppDomain. The getter replaces the
 * receiver slot with the font. Each setter consumes two slots, the receiver below and the new
 * value on top, assigns the property and pushes nothing, so the call shrinks the stack by two.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;

    internal partial class UnityEngine_TextMesh_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection1;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection2;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection3;

        public UnityEngine_TextMesh_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // 30 is DeclaredOnly | Instance | Static | Public for the lookups below.
            System.Reflection.BindingFlags flag = ((System.Reflection.BindingFlags)30);
            System.Type[] args = new System.Type[0];
            System.Reflection.MethodBase[] methods = new System.Reflection.MethodBase[4];
            System.Type type = typeof(UnityEngine.TextMesh);
            args = new System.Type[]{};
            methods[0] = type.GetMethod("get_font", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[0], get_font_0);
            // A setter takes the property type as its only parameter, so the type array must name
            // exactly that type, string here, for GetMethod to find set_text.
            args = new System.Type[]{typeof(System.String)};
            methods[1] = type.GetMethod("set_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[1], set_text_1);
            args = new System.Type[]{typeof(System.Int32)};
            methods[2] = type.GetMethod("set_fontSize", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[2], set_fontSize_2);
            args = new System.Type[]{typeof(UnityEngine.Color)};
            methods[3] = type.GetMethod("set_color", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[3], set_color_3);
        }

        /// <summary>
        /// Getter: the receiver at __esp - 1 is read and freed, and the font takes its place at
        /// __ret.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_font_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.TextMesh instance_of_this_method = (UnityEngine.TextMesh)typeof(UnityEngine.TextMesh).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.font;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// For mesh.text = s the caller pushes mesh then s, so s sits at __esp - 1 and mesh at
        /// __esp - 2. Both are read and freed, and __ret = __esp - 2 is returned with nothing
        /// pushed, dropping the two slots.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* set_text_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Arguments are read from the top down: the value first, then the receiver beneath it.
            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.TextMesh instance_of_this_method = (UnityEngine.TextMesh)typeof(UnityEngine.TextMesh).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            // Assignment happens only after both slots are freed; the values are already held in
            // locals by then.
            instance_of_this_method.text = @value;

            return __ret;
        }

        /// <summary>
        /// Same two-slot layout as set_text_1, with a UnityEngine.Color value on top of the
        /// receiver.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* set_color_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes coerces the stored object to Color before the explicit cast, and the
            // cast throws if the result is not a Color.
            UnityEngine.Color @value = (UnityEngine.Color)typeof(UnityEngine.Color).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.TextMesh instance_of_this_method = (UnityEngine.TextMesh)typeof(UnityEngine.TextMesh).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            instance_of_this_method.color = @value;

            return __ret;
        }

        /// <summary>
        /// Same two-slot layout as the other setters: the int font size at __esp - 1 is assigned to
        /// the TextMesh at __esp - 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* set_fontSize_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 value = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.TextMesh instance_of_this_method = (UnityEngine.TextMesh)typeof(UnityEngine.TextMesh).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            // The int is passed to TextMesh.fontSize without any check in this handler.
            instance_of_this_method.fontSize = value;
            return __ret;
        }
    }
}

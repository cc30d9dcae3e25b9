/*
 * Redirects five kinds of UnityEngine.Texture2D call for interpreted scripts: the four-int
 * GetPixels overload, SetPixels taking a Color array, the parameterless Apply, and the (width,
 * height, format, mipChain) and (width, height) constructors. Register finds methods with
 * GetMethod and constructors with GetConstructor, each by exact parameter types, and registers a
 * handler for each. Every handler reads its arguments from the top of the interpreter stack
 * downward, frees each slot, calls the real member and returns the lowest consumed slot as the
 * stack top. Instance methods also consume the receiver beneath the arguments, while constructors
 * consume only their arguments and push the new texture.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;

    internal partial class UnityEngine_Texture2D_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection1;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection2;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection3;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection4;

        public UnityEngine_Texture2D_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // 30 is DeclaredOnly | Instance | Static | Public, used for both method and
            // constructor lookups.
            System.Reflection.BindingFlags flag = ((System.Reflection.BindingFlags)30);
            System.Type[] args = new System.Type[0];
            // Seven slots are allocated; indices 0, 1, 2, 5 and 6 are filled, each handed to
            // registration right after lookup.
            System.Reflection.MethodBase[] methods = new System.Reflection.MethodBase[7];
            System.Type type = typeof(UnityEngine.Texture2D);
            // Types must match the overload exactly; these four ints select GetPixels(x, y,
            // blockWidth, blockHeight).
            args = new System.Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32)};
            methods[0] = type.GetMethod("GetPixels", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[0], GetPixels_0);
            args = new System.Type[]{typeof(UnityEngine.Color[])};
            methods[1] = type.GetMethod("SetPixels", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[1], SetPixels_1);
            args = new System.Type[]{};
            methods[2] = type.GetMethod("Apply", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[2], Apply_2);
            // Constructors are found with GetConstructor, and these types select the overload
            // taking width, height, TextureFormat and a bool.
            args = new System.Type[]{typeof(System.Int32), typeof(System.Int32), typeof(UnityEngine.TextureFormat), typeof(System.Boolean)};
            methods[5] = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[5], Ctor_0);
            args = new System.Type[]{typeof(System.Int32), typeof(System.Int32)};
            methods[6] = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[6], Ctor_1);
        }

        /// <summary>
        /// Void instance call with one argument: the Color array at __esp - 1 and the texture at
        /// __esp - 2 are both consumed, and __ret = __esp - 2 is returned with nothing pushed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetPixels_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            
            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Color[] @colors = (UnityEngine.Color[])typeof(UnityEngine.Color[]).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.Texture2D instance_of_this_method = (UnityEngine.Texture2D)typeof(UnityEngine.Texture2D).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            // In Unity, SetPixels changes the texture's CPU-side pixel copy; Apply, redirected by
            // Apply_2, uploads it to the GPU.
            instance_of_this_method.SetPixels(@colors);

            return __ret;
        }

        /// <summary>
        /// Parameterless instance call: only the receiver at __esp - 1 is consumed, and returning
        /// __esp - 1 removes it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Apply_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Texture2D instance_of_this_method = (UnityEngine.Texture2D)typeof(UnityEngine.Texture2D).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            instance_of_this_method.Apply();

            return __ret;
        }

        /// <summary>
        /// Five slots are consumed. For tex.GetPixels(0, 0, 8, 4) the caller pushes tex, 0, 0, 8,
        /// 4, so blockHeight 4 is at __esp - 1, blockWidth 8 at -2, y at -3, x at -4 and tex at -5.
        /// The resulting Color array is written at __ret = __esp - 5, leaving the stack four slots
        /// lower.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetPixels_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 blockHeight = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 blockWidth = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 y = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Int32 x = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            UnityEngine.Texture2D instance_of_this_method = (UnityEngine.Texture2D)typeof(UnityEngine.Texture2D).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            // The arguments, read in reverse, are passed back in declaration order x, y,
            // blockWidth, blockHeight.
            var result_of_this_method = instance_of_this_method.GetPixels(x, y, blockWidth, blockHeight);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Constructor handler: no receiver exists yet, so only the four arguments are consumed.
        /// For new Texture2D(64, 32, format, false), mipChain false is at __esp - 1, format at -2,
        /// height 32 at -3 and width 64 at -4, and the new texture lands in that lowest slot, __ret
        /// = __esp - 4.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean mipChain = (System.Boolean)typeof(System.Boolean).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.TextureFormat textureFormat = (UnityEngine.TextureFormat)typeof(UnityEngine.TextureFormat).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 height = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Int32 width = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            // The texture is created by the real constructor and pushed in place of the first
            // argument, so the net stack change is three slots fewer.
            var result_of_this_method = new UnityEngine.Texture2D(width, height, textureFormat, mipChain);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Two-argument constructor: height is at __esp - 1 and width at __esp - 2, and the new
        /// texture replaces width at __ret = __esp - 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 height = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            __ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 width = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = new UnityEngine.Texture2D(width, height);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}

/*
 * Lets interpreted code read the top, bottom, left and right values of a UnityEngine.RectOffset
 * and set its top value, by sending those calls to native handlers that work directly on the
 * interpreter's evaluation stack. Register looks up each property accessor by reflection and ties
 * it to one static handler. When script code calls a registered accessor, the interpreter runs
 * that handler. Each handler takes its arguments from slots below __esp, converts them to CLR
 * values, frees those slots, calls the real property and leaves any result where the arguments
 * began.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe partial class UnityEngine_RectOffset_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection1;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection2;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection3;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection4;

        public UnityEngine_RectOffset_Binding()
        {
        }

        /// <summary>
        /// Must run against the AppDomain before any script calls these accessors. Until then those
        /// calls are not routed to the handlers below.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on RectOffset itself, and the
            // Type[] passed alongside picks the overload by its exact parameter list.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.RectOffset);
            // Property getters take no parameters, so each one is matched by an empty argument
            // list.
            args = new Type[0];
            method = type.GetMethod("get_top", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_top_0);
            args = new Type[0];
            method = type.GetMethod("get_bottom", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_bottom_1);
            args = new Type[0];
            method = type.GetMethod("get_left", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_left_2);
            args = new Type[0];
            method = type.GetMethod("get_right", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_right_3);
            // The setter is matched by its single Int32 parameter. A getter and a setter share a
            // property name but are separate accessor methods, each with its own redirection.
            args = new Type[] { typeof(System.Int32) };
            method = type.GetMethod("set_top", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_top_4);
        }

        /// <summary>
        /// Handles the top getter. Its only argument is the instance, held in the slot just below
        /// __esp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_top_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            // The return slot is the same slot that held the instance, so the pushed result takes
            // the place of the consumed argument. The net stack change is one argument popped and
            // one value pushed.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot, using __mStack for slots that refer to managed objects.
            // CheckCLRTypes then converts that value to RectOffset before the cast.
            UnityEngine.RectOffset instance_of_this_method = (UnityEngine.RectOffset)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.RectOffset), ILRuntime.Runtime.Stack.StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the result is pushed into it, because the push reuses that
            // same slot.
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.top;
            // Writes the int into the return slot and gives back the stack position from which the
            // interpreter continues.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same layout as the top getter: one instance argument at __esp - 1, replaced in place by
        /// the bottom value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_bottom_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.RectOffset instance_of_this_method = (UnityEngine.RectOffset)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.RectOffset), ILRuntime.Runtime.Stack.StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.bottom;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same layout as the top getter, but it reads the left value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_left_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.RectOffset instance_of_this_method = (UnityEngine.RectOffset)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.RectOffset), ILRuntime.Runtime.Stack.StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.left;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same layout as the top getter, but it reads the right value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_right_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            __ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.RectOffset instance_of_this_method = (UnityEngine.RectOffset)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.RectOffset), ILRuntime.Runtime.Stack.StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.right;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles the top setter, which takes two arguments. The instance is pushed first and the
        /// value second. With __esp just past the value, __esp - 1 is the value and __esp - 2 is
        /// the instance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* set_top_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ptr_of_this_method;
            // The setter returns nothing, so the handler gives back __esp - 2. That pops both
            // arguments and pushes no result.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            // Arguments are read from the top of the stack downward, so the value comes out before
            // the instance.
            __ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The raw stack value goes through CheckCLRTypes so that it unboxes cleanly as Int32.
            System.Int32 value = (System.Int32)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Int32), ILRuntime.Runtime.Stack.StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            // The instance sits one slot deeper, directly under the value argument.
            __ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            UnityEngine.RectOffset instance_of_this_method = (UnityEngine.RectOffset)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.RectOffset), ILRuntime.Runtime.Stack.StackObject.ToObject(__ptr_of_this_method, __domain, __mStack));
            __intp.Free(__ptr_of_this_method);

            // The assignment goes to the real CLR object, so native code that holds the same
            // RectOffset sees the new top.
            instance_of_this_method.top = value;
            return __ret;
        }
    }
}

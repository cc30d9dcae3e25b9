/*
 * Lets interpreted code drive TimeLine objects through native calls: setting the callback
 * interval, reading the countdown and the clockwise flag, asking whether it has ended, and
 * destroying it. Register resolves each member by name and exact parameter list among those
 * declared on TimeLine and maps it to a handler. Every handler finds the TimeLine receiver in the
 * deepest of its slots and frees each slot once it is read. Void members return that deepest slot
 * position, and the others push their result into it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
using CLRExtensions = ILRuntime.CLR.Utils.Extensions;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe partial class TimeLine_Binding
    {
        /// <summary>
        /// Registers five TimeLine members.
        /// </summary>
        public static void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(TimeLine);

            // The setter is looked up by its compiled name set_CallbackInterval with an int
            // parameter. The getters are found the same way, by their get_ names with no
            // parameters.
            args = new Type[] { typeof(int) };
            method = type.GetMethod("set_CallbackInterval", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_CallbackInterval_0);

            args = new Type[0];
            method = type.GetMethod("get_Countdown", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Countdown_1);

            args = new Type[0];
            // IsEnd and Destroy are ordinary methods, not properties, so they are found by their
            // plain names.
            method = type.GetMethod("IsEnd", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsEnd_2);

            args = new Type[0];
            method = type.GetMethod("get_Clockwise", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Clockwise_3);

            args = new Type[0];
            method = type.GetMethod("Destroy", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Destroy_4);
        }

        private static StackObject* Destroy_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // Destroy takes no arguments, so the only slot holds the receiver, and returning ret
            // with nothing pushed removes it from the stack.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            TimeLine instance = (TimeLine)CLRExtensions.CheckCLRTypes(typeof(TimeLine), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            instance.Destroy();
            return ret;
        }

        private static StackObject* set_CallbackInterval_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // Two slots are in use: the receiver two below the top and the int value one below.
            // ret is the receiver's slot, and the setter pushes nothing.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            ptr = ILIntepreter.Minus(__esp, 1);
            // The int is read and its slot freed before the receiver, working from the top of the
            // stack downward.
            int value = (int)CLRExtensions.CheckCLRTypes(typeof(int), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 2);
            TimeLine instance = (TimeLine)CLRExtensions.CheckCLRTypes(typeof(TimeLine), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            instance.CallbackInterval = value;
            return ret;
        }

        private static StackObject* get_Countdown_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            TimeLine instance = (TimeLine)CLRExtensions.CheckCLRTypes(typeof(TimeLine), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // The Countdown value replaces the receiver in its slot, so one slot goes in and one
            // comes out.
            var result = instance.Countdown;
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* IsEnd_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            TimeLine instance = (TimeLine)CLRExtensions.CheckCLRTypes(typeof(TimeLine), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // IsEnd's result is pushed the same way as a property value, because to the
            // interpreter a getter and a parameterless method have the same stack shape.
            var result = instance.IsEnd();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* get_Clockwise_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            TimeLine instance = (TimeLine)CLRExtensions.CheckCLRTypes(typeof(TimeLine), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            var result = instance.Clockwise;
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}

/*
 * Exposes static TimerManager operations to interpreted code: clearing, registering a callback
 * with a long amount and a bool flag, registering with a millisecond amount, and unregistering a
 * TimeLine. The methods are static, so there is no receiver slot and each handler reads only its
 * arguments, starting with the last one in the slot just below the top. The two register handlers
 * push whatever TimerManager returns into the slot of the first argument. Clear and UnRegister
 * push nothing.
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
    internal unsafe partial class TimerManager_Binding
    {
        /// <summary>
        /// Binds the static timer manager.
        /// </summary>
        public static void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(TimerManager);

            args = new Type[0];
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_0);

            // The Action<TimeLine> parameter type must match the declared delegate type exactly,
            // or GetMethod returns null for this overload.
            args = new Type[] { typeof(long), typeof(Action<TimeLine>), typeof(bool) };
            method = type.GetMethod("Register", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Register_1);

            args = new Type[] { typeof(TimeLine) };
            method = type.GetMethod("UnRegister", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UnRegister_2);

            args = new Type[] { typeof(long), typeof(Action<TimeLine>) };
            method = type.GetMethod("RegisterMsec", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RegisterMsec_3);
        }

        private static StackObject* Clear_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Clear has no arguments, so ret is the current top itself and returning it leaves the
            // stack as it was.
            StackObject* ret = ILIntepreter.Minus(__esp, 0);

            TimerManager.Clear();
            return ret;
        }

        private static StackObject* UnRegister_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // The TimeLine argument fills the single slot, and UnRegister returns nothing, so
            // returning ret simply removes that slot.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            TimeLine timeLine = (TimeLine)CLRExtensions.CheckCLRTypes(typeof(TimeLine), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            TimerManager.UnRegister(timeLine);
            return ret;
        }

        private static StackObject* Register_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // There are three argument slots and no receiver, so ret is three below the top, where
            // the long was pushed first.
            StackObject* ret = ILIntepreter.Minus(__esp, 3);

            // Arguments come off in reverse declaration order: the bool one below the top, the
            // callback two below, the long three below.
            ptr = ILIntepreter.Minus(__esp, 1);
            bool clockwise = (bool)CLRExtensions.CheckCLRTypes(typeof(bool), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 2);
            // The callback slot's object is passed through CheckCLRTypes for Action<TimeLine>
            // before the cast, so the native timer receives a delegate of that exact type.
            Action<TimeLine> callback = (Action<TimeLine>)CLRExtensions.CheckCLRTypes(typeof(Action<TimeLine>), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 3);
            long seconds = (long)CLRExtensions.CheckCLRTypes(typeof(long), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            var result = TimerManager.Register(seconds, callback, clockwise);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* RegisterMsec_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // There are two argument slots, the long first and the callback last, so the result
            // lands in the long's slot two below the top.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            ptr = ILIntepreter.Minus(__esp, 1);
            Action<TimeLine> callback = (Action<TimeLine>)CLRExtensions.CheckCLRTypes(typeof(Action<TimeLine>), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 2);
            long msec = (long)CLRExtensions.CheckCLRTypes(typeof(long), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            var result = TimerManager.RegisterMsec(msec, callback);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}

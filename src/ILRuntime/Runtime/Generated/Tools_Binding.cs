/*
 * Exposes six static Tools helpers to interpreted code through stack-level handlers. Three take no
 * arguments, so their handlers compute ret as the current stack top and push the result there,
 * which grows the stack by one slot. The other three take one string, which they read from the
 * slot just below the top and free, and they push the result into that same slot. Register matches
 * each helper by name and exact parameter list among the members declared on Tools.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using UnityEngine;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
using CLRExtensions = ILRuntime.CLR.Utils.Extensions;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe partial class Tools_Binding
    {
        /// <summary>
        /// Exposes game utility statics to scripts.
        /// </summary>
        public static void Register(AppDomain app)
        {
            // Static is the flag that matters here, because every Tools member bound below is
            // called without a receiver.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(Tools);

            args = new Type[0];
            method = type.GetMethod("GetGuidUI64", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGuidUI64_0);

            args = new Type[0];
            method = type.GetMethod("GetTimeScale", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTimeScale_1);

            args = new Type[] { typeof(string) };
            method = type.GetMethod("GetStringMd5", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetStringMd5_2);

            args = new Type[0];
            method = type.GetMethod("GetPlatformDefines", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPlatformDefines_3);

            args = new Type[] { typeof(string) };
            method = type.GetMethod("HexToColor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HexToColor_4);

            args = new Type[] { typeof(string) };
            method = type.GetMethod("IsPhoneNumberValid", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsPhoneNumberValid_5);
        }

        private static StackObject* GetStringMd5_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            // The string is the only argument, one slot below the top, and its slot is reused for
            // the returned string.
            ptr = ILIntepreter.Minus(__esp, 1);
            string str = (string)CLRExtensions.CheckCLRTypes(typeof(string), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            string result = Tools.GetStringMd5(str);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* GetPlatformDefines_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // No arguments are on the stack, so Minus by zero leaves ret at the top and the pushed
            // string becomes a new slot.
            StackObject* ret = ILIntepreter.Minus(__esp, 0);

            string result = Tools.GetPlatformDefines();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* HexToColor_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // The hex text fills the single argument slot, and the Color32 from Tools.HexToColor
            // replaces it there.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            string hex = (string)CLRExtensions.CheckCLRTypes(typeof(string), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // Color32 comes from UnityEngine, which is imported for this one return type.
            Color32 result = Tools.HexToColor(hex);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* GetGuidUI64_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // GetGuidUI64 has no arguments, so its result is pushed at the current top and adds
            // one slot.
            StackObject* ret = ILIntepreter.Minus(__esp, 0);

            var result = Tools.GetGuidUI64();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* GetTimeScale_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 0);

            // var keeps GetTimeScale's declared return type, so no conversion happens before the
            // push.
            var result = Tools.GetTimeScale();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* IsPhoneNumberValid_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // One string argument goes in and one result comes out, so ret and ptr both point at
            // the slot just below the top.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            string phoneNumber = (string)CLRExtensions.CheckCLRTypes(typeof(string), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // Whatever IsPhoneNumberValid returns for null or empty input is pushed unchanged,
            // because this handler adds no checks of its own.
            var result = Tools.IsPhoneNumberValid(phoneNumber);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}

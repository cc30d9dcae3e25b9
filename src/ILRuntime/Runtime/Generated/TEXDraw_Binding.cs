/*
 * Handles three TEXDraw members for interpreted code: setting text, and reading the preferred
 * height and width. The setter handler finds the new string one slot below the stack top and the
 * TEXDraw receiver two below. It frees both, assigns the text, and returns the receiver's slot
 * position without pushing anything, so both slots are consumed. The two getters read only the
 * receiver, free its slot and push the property value back into it.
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
    internal unsafe partial class TEXDraw_Binding
    {
        /// <summary>
        /// Redirects the text setter and the preferred width and height getters of the math-text
        /// component.
        /// </summary>
        public static void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(TEXDraw);

            args = new Type[] { typeof(string) };
            method = type.GetMethod("set_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_text_0);

            args = new Type[0];
            method = type.GetMethod("get_preferredHeight", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_preferredHeight_1);

            args = new Type[0];
            method = type.GetMethod("get_preferredWidth", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_preferredWidth_2);
        }

        private static StackObject* set_text_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // A property setter is an instance method with one argument, so two slots are in use
            // and ret points at the deeper one, the receiver.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            ptr = ILIntepreter.Minus(__esp, 1);
            string value = (string)CLRExtensions.CheckCLRTypes(typeof(string), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 2);
            TEXDraw instance = (TEXDraw)CLRExtensions.CheckCLRTypes(typeof(TEXDraw), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            instance.text = value;
            // Returning ret unchanged drops both slots, because a void call leaves nothing on the
            // stack.
            return ret;
        }

        private static StackObject* get_preferredHeight_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // Only the receiver is on the stack, so the value pushed here replaces it one for one.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            TEXDraw instance = (TEXDraw)CLRExtensions.CheckCLRTypes(typeof(TEXDraw), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // var keeps the property's own type, so PushObject receives the value as that type and
            // no conversion happens here.
            var result = instance.preferredHeight;
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* get_preferredWidth_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // The width getter uses the same layout as the height getter: one receiver slot in,
            // one value out.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            TEXDraw instance = (TEXDraw)CLRExtensions.CheckCLRTypes(typeof(TEXDraw), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            var result = instance.preferredWidth;
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}

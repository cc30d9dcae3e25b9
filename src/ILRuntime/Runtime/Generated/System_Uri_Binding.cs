/*
 * Maps the Uri members that scripts use onto native calls: the Scheme getter, GetComponents with a
 * component set and a format, the string constructor, and read access to the two static
 * scheme-name fields. Method handlers take their arguments from the interpreter stack, with the
 * receiver in the deepest slot and the last argument just below the top. They free each slot after
 * reading it and push any result into the deepest slot. The field getters do no stack work because
 * they return static values directly.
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
    internal unsafe class System_Uri_Binding
    {
        public static void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Uri);

            args = new Type[0];
            method = type.GetMethod("get_Scheme", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Scheme_0);

            args = new Type[] { typeof(UriComponents), typeof(UriFormat) };
            method = type.GetMethod("GetComponents", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetComponents_1);

            // GetField with these flags finds the public static fields declared on Uri, and only a
            // getter is registered for each.
            field = type.GetField("UriSchemeHttp", flag);
            app.RegisterCLRFieldGetter(field, get_UriSchemeHttp_0);

            field = type.GetField("UriSchemeHttps", flag);
            app.RegisterCLRFieldGetter(field, get_UriSchemeHttps_1);

            args = new Type[] { typeof(string) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static StackObject* get_Scheme_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            Uri instance = (Uri)CLRExtensions.CheckCLRTypes(typeof(Uri), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            string result = instance.Scheme;
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static StackObject* GetComponents_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // Three slots are in use, the receiver plus two arguments, so the result slot is three
            // below the top and the string replaces the receiver.
            StackObject* ret = ILIntepreter.Minus(__esp, 3);

            // Arguments are read from the top down: format was pushed last, so it sits one below
            // the top, components two below and the Uri three below.
            ptr = ILIntepreter.Minus(__esp, 1);
            UriFormat format = (UriFormat)CLRExtensions.CheckCLRTypes(typeof(UriFormat), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 2);
            UriComponents components = (UriComponents)CLRExtensions.CheckCLRTypes(typeof(UriComponents), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 3);
            Uri instance = (Uri)CLRExtensions.CheckCLRTypes(typeof(Uri), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            string result = instance.GetComponents(components, format);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        /// <summary>
        /// The ref object parameter goes unused because the field is static.
        /// </summary>
        private static object get_UriSchemeHttp_0(ref object o)
        {
            return Uri.UriSchemeHttp;
        }

        private static object get_UriSchemeHttps_1(ref object o)
        {
            return Uri.UriSchemeHttps;
        }

        private static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // For the constructor only the string argument is on the stack, so the new Uri takes
            // over that slot.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            ptr = ILIntepreter.Minus(__esp, 1);
            string uriString = (string)CLRExtensions.CheckCLRTypes(typeof(string), StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // new Uri throws for null and for strings that do not form a valid absolute URI, and
            // nothing is pushed in that case.
            Uri result = new Uri(uriString);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}

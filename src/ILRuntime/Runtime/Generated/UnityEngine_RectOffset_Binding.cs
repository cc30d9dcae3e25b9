using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe partial class UnityEngine_RectOffset_Binding
    {
        /// <summary>
        /// Five redirection slots, one per property accessor, numbered in the order Register binds
        /// them. Register itself never assigns them.
        /// </summary>
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection1;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection2;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection3;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection4;

        public UnityEngine_RectOffset_Binding()
        {
        }

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members RectOffset declares itself, so inherited
            // members are not matched.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.RectOffset);
            // An empty parameter array selects the parameterless getter; a null array here would
            // make GetMethod throw.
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
            // The setter is looked up by its single Int32 parameter, so only set_top(int) matches.
            args = new Type[] { typeof(System.Int32) };
            method = type.GetMethod("set_top", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_top_4);
        }
    }
}

namespace ILRuntime.Runtime.Generated
{
    using System;
    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.Utils;

    internal partial class UnityEngine_Texture_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection0;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate redirection1;

        public UnityEngine_Texture_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Flags 30 means Instance, Static, Public and NonPublic.
            System.Reflection.BindingFlags flag = ((System.Reflection.BindingFlags)30);
            System.Type[] args = new System.Type[0];
            System.Reflection.MethodBase[] methods = new System.Reflection.MethodBase[2];
            // width and height are looked up on Texture, so they also serve Texture2D and other
            // subclasses.
            System.Type type = typeof(UnityEngine.Texture);
            args = new System.Type[]{};
            methods[0] = type.GetMethod("get_width", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[0], get_width_0);
            args = new System.Type[]{};
            methods[1] = type.GetMethod("get_height", flag, null, args, null);
            app.RegisterCLRMethodRedirection(methods[1], get_height_1);
        }
    }
}

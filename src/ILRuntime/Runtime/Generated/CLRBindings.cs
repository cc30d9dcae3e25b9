/*
 * Lets interpreted script code call Unity networking and download-handler members by mapping each
 * reflected CLR method or constructor to a static redirection function on an ILRuntime AppDomain.
 * Initialize passes one domain to each binding class's Register. Register builds a binding-flag
 * mask, finds a member by name and parameter types, and registers a handler for it with
 * RegisterCLRMethodRedirection. When a script call reaches that member, the handler reads the
 * arguments from the slots just below __esp, converts each one to its CLR type and frees its slot.
 * It then calls the real Unity member and writes any result into the lowest consumed slot.
 * Registration has to run on a domain before script calls there can reach these handlers.
 */
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only the static entry point that passes registration on to the binding classes; it
    /// keeps no state of its own.
    /// </summary>
    public class CLRBindings
    {
        /// <summary>
        /// Registers every CLR binding with the AppDomain that runs the hot-fix scripts.
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Every Register call changes the same domain that was passed in, so calling
            // Initialize twice on one domain repeats each registration.
            Aliyun_OSS_Common_ServiceException_Binding.Register(app);
            Aliyun_OSS_Model_StreamResult_Binding.Register(app);
            UnityEngine_Networking_DownloadHandler_Binding.Register(app);
            UnityEngine_Networking_DownloadHandlerAudioClip_Binding.Register(app);
            UnityEngine_Networking_DownloadHandlerTexture_Binding.Register(app);
            UnityEngine_Networking_UnityWebRequest_Binding.Register(app);
            UnityEngine_Networking_UnityWebRequestMultimedia_Binding.Register(app);
            UnityEngine_Networking_UnityWebRequestTexture_Binding.Register(app);
            System_Type_Binding.Register(app);
            System_UInt32_Binding.Register(app);
            System_UInt64_Binding.Register(app);
            System_Uri_Binding.Register(app);
            TEXDraw_Binding.Register(app);
            TimeLine_Binding.Register(app);
            TimerManager_Binding.Register(app);
            Tools_Binding.Register(app);
            UnityEngine_RectOffset_Binding.Register(app);
            UnityEngine_SystemInfo_Binding.Register(app);
            UnityEngine_TextAsset_Binding.Register(app);
            UnityEngine_TextGenerator_Binding.Register(app);
            UnityEngine_TextMesh_Binding.Register(app);
            UnityEngine_Texture2D_Binding.Register(app);
            UnityEngine_Texture_Binding.Register(app);
            UnityEngine_Time_Binding.Register(app);
            UnityEngine_UI_BaseImage_Binding.Register(app);
            UnityEngine_UI_CanvasScaler_Binding.Register(app);
            UnityEngine_UI_CircleImage_Binding.Register(app);
            UnityEngine_UI_GraphicRegistry_Binding.Register(app);
            UnityEngine_UI_Graphic_Binding.Register(app);
            UnityEngine_UI_GridLayoutGroup_Binding.Register(app);
            UnityEngine_UI_HorizontalOrVerticalLayoutGroup_Binding.Register(app);
            agora_gaming_rtc_IRtcEngine_Binding.Register(app);
        }
    }

    /// <summary>
    /// Redirects the data getter of DownloadHandler, so a script read of that property runs
    /// get_data_0 instead.
    /// </summary>
    class UnityEngine_Networking_DownloadHandler_Binding
    {
        /// <summary>
        /// Nothing needs this constructor: Register and every handler are static.
        /// </summary>
        public UnityEngine_Networking_DownloadHandler_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on this type itself, so an
            // inherited accessor would not be found and GetMethod would return null. Public with
            // both Instance and Static lets one mask find instance getters and static factories
            // alike.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(UnityEngine.Networking.DownloadHandler);
            args = new System.Type[0];
            // A property getter is found by its compiled accessor name with an empty parameter
            // array, which matches the getter that takes no arguments.
            method = type.GetMethod("get_data", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_data_0);
        }

        /// <summary>
        /// __esp points one past the topmost argument slot, and __mStack holds the managed objects
        /// those slots refer to. __method and isNewObj are not read in this handler.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_data_0(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // A getter takes only the instance, so one slot is used: __ret and the instance share
            // the slot at __esp - 1. PushObject writes the result there, so the stack loses one
            // item and gains one.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into a managed reference through __mStack, and CheckCLRTypes
            // converts it to the requested CLR type before the cast. A null instance passes the
            // cast, and the property read below then throws NullReferenceException.
            UnityEngine.Networking.DownloadHandler instance_of_this_method = (UnityEngine.Networking.DownloadHandler)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.DownloadHandler), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed once its value is held in a local, so the same slot can take the
            // return value without keeping the old reference.
            __intp.Free(ptr_of_this_method);

            // data is a byte array, and it is pushed as an object reference like any other managed
            // result.
            var result_of_this_method = instance_of_this_method.data;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }

    /// <summary>
    /// Redirects the static GetContent helper, so the stack holds no instance, only the request
    /// argument.
    /// </summary>
    class UnityEngine_Networking_DownloadHandlerAudioClip_Binding
    {
        public UnityEngine_Networking_DownloadHandlerAudioClip_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(UnityEngine.Networking.DownloadHandlerAudioClip);
            // The type array picks the overload that takes a single UnityWebRequest; a mismatch
            // would make GetMethod return null.
            args = new System.Type[] { typeof(UnityEngine.Networking.UnityWebRequest) };
            method = type.GetMethod("GetContent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetContent_0);
        }

        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetContent_0(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // A static call with one argument uses one slot: the request sits at __esp - 1, and
            // the returned clip is written back into that same slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest unityWebRequest = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // A null request passes the reference cast above and reaches GetContent unchanged.
            var result_of_this_method = UnityEngine.Networking.DownloadHandlerAudioClip.GetContent(unityWebRequest);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }

    partial class UnityEngine_Networking_DownloadHandlerTexture_Binding
    {
        /// <summary>
        /// Nothing needs this constructor: Register and both handlers are static.
        /// </summary>
        public UnityEngine_Networking_DownloadHandlerTexture_Binding()
        {
        }

        /// <summary>
        /// Maps the texture getter and the one-bool constructor of DownloadHandlerTexture. The args
        /// array is replaced before each lookup, so each lookup sees only its own parameter list.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(UnityEngine.Networking.DownloadHandlerTexture);
            args = new System.Type[0];
            method = type.GetMethod("get_texture", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_texture_0);

            args = new System.Type[] { typeof(bool) };
            // GetConstructor with the same flags finds the public constructor taking one bool.
            // Constructors use the same redirection call as methods because both are MethodBase.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_texture_0(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // One slot for the instance, which the returned texture then overwrites.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.DownloadHandlerTexture instance_of_this_method = (UnityEngine.Networking.DownloadHandlerTexture)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.DownloadHandlerTexture), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // texture is read after the slot is freed, which is harmless because the instance is
            // already held in a local.
            var result_of_this_method = instance_of_this_method.texture;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles a script-side new DownloadHandlerTexture(bool). A constructor has no instance
        /// slot, so the only slot is the bool argument, and the new object replaces it.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The unboxing cast needs the object from CheckCLRTypes to be a boxed Boolean; any
            // other boxed type would throw InvalidCastException.
            System.Boolean readable = (System.Boolean)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Boolean), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // isNewObj is not checked: the handler always builds the object itself and pushes it
            // as the result.
            var result_of_this_method = new UnityEngine.Networking.DownloadHandlerTexture(readable);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }

    partial class UnityEngine_Networking_UnityWebRequest_Binding
    {
        public UnityEngine_Networking_UnityWebRequest_Binding()
        {
        }

        /// <summary>
        /// Maps thirteen UnityWebRequest members. The numeric suffixes on the handler names follow
        /// this registration order, not the order in which the handlers are defined below, so
        /// set_timeout_6 appears after get_url_8.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(UnityEngine.Networking.UnityWebRequest);
            // EscapeURL and Get are static, so their handlers have no instance slot; this is why
            // the mask includes Static.
            args = new System.Type[] { typeof(string) };
            method = type.GetMethod("EscapeURL", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, EscapeURL_0);

            args = new System.Type[0];
            method = type.GetMethod("get_downloadHandler", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_downloadHandler_1);

            args = new System.Type[] { typeof(string) };
            method = type.GetMethod("Get", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Get_2);

            // A setter is found by its accessor name, with the property type as its single
            // parameter.
            args = new System.Type[] { typeof(UnityEngine.Networking.DownloadHandler) };
            method = type.GetMethod("set_downloadHandler", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_downloadHandler_3);

            args = new System.Type[0];
            method = type.GetMethod("Abort", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Abort_4);

            args = new System.Type[0];
            method = type.GetMethod("Dispose", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Dispose_5);

            // The parameter type int must match the property type exactly, or the setter is not
            // found.
            args = new System.Type[] { typeof(int) };
            method = type.GetMethod("set_timeout", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_timeout_6);

            // SendWebRequest takes no arguments, but its handler still consumes the instance slot.
            args = new System.Type[0];
            method = type.GetMethod("SendWebRequest", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SendWebRequest_7);

            args = new System.Type[0];
            method = type.GetMethod("get_url", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_url_8);

            args = new System.Type[0];
            method = type.GetMethod("get_downloadProgress", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_downloadProgress_9);

            args = new System.Type[0];
            method = type.GetMethod("get_isDone", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_isDone_10);

            args = new System.Type[0];
            method = type.GetMethod("get_isNetworkError", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_isNetworkError_11);

            args = new System.Type[0];
            method = type.GetMethod("get_isHttpError", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_isHttpError_12);
        }

        /// <summary>
        /// Static call with one argument: the string at __esp - 1 is replaced by the escaped
        /// string.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* EscapeURL_0(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // A null string passes the reference cast and is handed to EscapeURL as it is.
            System.String s = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = UnityEngine.Networking.UnityWebRequest.EscapeURL(s);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the request's current handler, unwrapping a script-side object if one is found.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_downloadHandler_1(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.downloadHandler;

            object obj_result_of_this_method = result_of_this_method;
            // If the handler is a CLR adaptor that wraps an object written in script code, the
            // wrapped ILInstance is pushed, so script code gets back its own instance rather than
            // the adaptor. A plain Unity handler or null fails the is test and is pushed unchanged
            // below.
            if(obj_result_of_this_method is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)
            {    
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Builds a GET request for uri, then applies the same adaptor check as
        /// get_downloadHandler_1 to the returned request.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Get_2(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String uri = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = UnityEngine.Networking.UnityWebRequest.Get(uri);
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)
            {    
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A setter uses two slots and returns nothing: the instance is at __esp - 2 and the value
        /// at __esp - 1. Example: with __esp at slot 10, the value is read from 9 and the request
        /// from 8, and 8 becomes the caller's new top.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* set_downloadHandler_3(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // __ret is the lowest of the two consumed slots; returning it without a push removes
            // both arguments.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            // Arguments are read from the top down, last parameter first and then the instance
            // beneath it. Swapping the offsets would try to cast the handler slot to
            // UnityWebRequest.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.DownloadHandler value = (UnityEngine.Networking.DownloadHandler)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.DownloadHandler), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The assignment runs after both slots are freed, because both values are already held
            // in locals.
            instance_of_this_method.downloadHandler = value;

            // No PushObject: a void member returns __ret as the new top.
            return __ret;
        }

        /// <summary>
        /// Void instance call: one slot for the request and none for a result, so __ret = __esp - 1
        /// is returned as it is.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Abort_4(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // A null request reaches this call, and the NullReferenceException it throws
            // propagates out of the handler.
            instance_of_this_method.Abort();

            return __ret;
        }

        /// <summary>
        /// Same layout as Abort_4: one instance slot consumed, nothing pushed.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Dispose_5(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The script still holds its reference after this call, and later redirected calls on
            // it reach the disposed CLR object.
            instance_of_this_method.Dispose();

            return __ret;
        }

        /// <summary>
        /// Returns the operation object created for the send. It is pushed as a plain object,
        /// without the adaptor check used for request and handler results.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* SendWebRequest_7(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SendWebRequest();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// One slot for the instance, which the url string then replaces.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_url_8(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.url;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Two slots, as in set_downloadHandler_3: the int at __esp - 1 and the request at __esp -
        /// 2. Returning __esp - 2 removes both.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* set_timeout_6(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The value is passed to the timeout setter with no range check here, so any limits
            // are those of the property itself.
            System.Int32 value = (System.Int32)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Int32), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.timeout = value;
            return __ret;
        }

        /// <summary>
        /// The float progress value goes to PushObject as an object argument, so it is boxed on the
        /// way.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_downloadProgress_9(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.downloadProgress;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Getter layout: one instance slot in, the boolean result written back into it.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_isDone_10(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.isDone;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same getter layout; the boolean result replaces the instance slot.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_isNetworkError_11(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.isNetworkError;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same getter layout; the boolean result replaces the instance slot.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_isHttpError_12(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.UnityWebRequest instance_of_this_method = (UnityEngine.Networking.UnityWebRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.Networking.UnityWebRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.isHttpError;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }

    /// <summary>
    /// Maps the static GetAudioClip(string, AudioType) factory.
    /// </summary>
    class UnityEngine_Networking_UnityWebRequestMultimedia_Binding
    {
        public UnityEngine_Networking_UnityWebRequestMultimedia_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(UnityEngine.Networking.UnityWebRequestMultimedia);
            // The two parameter types are listed in declaration order, which must match the real
            // signature for the lookup to succeed.
            args = new System.Type[] { typeof(string), typeof(UnityEngine.AudioType) };
            method = type.GetMethod("GetAudioClip", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAudioClip_0);
        }

        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetAudioClip_0(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Two arguments and no instance: the result replaces the uri slot at __esp - 2.
            // Example: with __esp at 20, audioType is read from 19 and uri from 18, and the
            // request is written at 18.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // audioType is read first, from the topmost slot, because it is the last parameter.
            UnityEngine.AudioType audioType = (UnityEngine.AudioType)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(UnityEngine.AudioType), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.String uri = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = UnityEngine.Networking.UnityWebRequestMultimedia.GetAudioClip(uri, audioType);
            object obj_result_of_this_method = result_of_this_method;
            // The returned request goes through the same adaptor unwrapping as the one returned by
            // Get_2.
            if(obj_result_of_this_method is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)
            {    
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }

    /// <summary>
    /// Maps the static GetTexture(string) factory.
    /// </summary>
    class UnityEngine_Networking_UnityWebRequestTexture_Binding
    {
        public UnityEngine_Networking_UnityWebRequestTexture_Binding()
        {
        }

        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            System.Type[] args;
            System.Type type = typeof(UnityEngine.Networking.UnityWebRequestTexture);
            args = new System.Type[] { typeof(string) };
            method = type.GetMethod("GetTexture", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTexture_0);
        }

        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetTexture_0(
            ILRuntime.Runtime.Intepreter.ILIntepreter __intp,
            ILRuntime.Runtime.Stack.StackObject* __esp,
            System.Collections.Generic.IList<object> __mStack,
            ILRuntime.CLR.Method.CLRMethod __method,
            bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Static call with one argument: the uri slot at __esp - 1 is replaced by the created
            // request.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String uri = (System.String)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.String), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = UnityEngine.Networking.UnityWebRequestTexture.GetTexture(uri);
            object obj_result_of_this_method = result_of_this_method;
            // A returned adaptor is replaced by its script-side ILInstance; any other request is
            // pushed unchanged.
            if(obj_result_of_this_method is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)
            {    
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}

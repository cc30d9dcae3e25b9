/*
 * Exposes the host RTC engine type to interpreted script code by routing its methods and callback
 * fields to native handlers instead of reflection. Register binds eighteen methods, each looked up
 * by name and exact parameter types, to static handlers. It also binds getter and setter delegates
 * for eight delegate-typed fields. Each method handler reads its arguments from interpreter slots
 * last-first, with the receiver deepest, frees each slot once copied, then calls the engine
 * directly. It writes any result into the deepest consumed slot. The field accessors cast the
 * boxed instance and read or assign the callback delegate.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class agora_gaming_rtc_IRtcEngine_Binding
    {
        /// <summary>
        /// Must run on the domain before scripts touch the engine type. Each lookup matches on name
        /// plus the exact args array, so any change to an engine method signature needs the
        /// matching array here updated, and the slot reads in its handler kept in step.
        /// </summary>
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Including both Instance and Static lets the same flag set find the static methods
            // (getEngine, GetSdkVersion, Destroy) and the instance methods alike.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(agora_gaming_rtc.IRtcEngine);
            // getEngine is static with a single string parameter. Its handler therefore counts one
            // slot and no receiver.
            args = new Type[] { typeof(System.String) };
            method = type.GetMethod("getEngine", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, getEngine_0);
            // Parameter order in each args array follows the declared signature. The handler reads
            // the same parameters from the stack in reverse of this order.
            args = new Type[] { typeof(System.Int32), typeof(System.Boolean) };
            method = type.GetMethod("SetVideoProfile", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetVideoProfile_1);
            // The enum parameters are matched as their enum types, not as their underlying integer
            // type.
            args = new Type[] { typeof(agora_gaming_rtc.CHANNEL_PROFILE) };
            method = type.GetMethod("SetChannelProfile", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetChannelProfile_2);
            args = new Type[] { typeof(agora_gaming_rtc.CLIENT_ROLE) };
            method = type.GetMethod("SetClientRole", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetClientRole_3);
            args = new Type[] { typeof(agora_gaming_rtc.LOG_FILTER) };
            method = type.GetMethod("SetLogFilter", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetLogFilter_4);
            args = new Type[] { typeof(System.String) };
            method = type.GetMethod("SetLogFile", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetLogFile_5);
            // An empty array selects the parameterless overload. GetSdkVersion and Destroy are
            // static, while EnableVideo and the other empty-array methods below are instance
            // calls.
            args = new Type[] { };
            method = type.GetMethod("GetSdkVersion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSdkVersion_6);
            args = new Type[] { };
            method = type.GetMethod("EnableVideo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, EnableVideo_7);
            args = new Type[] { };
            method = type.GetMethod("EnableVideoObserver", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, EnableVideoObserver_8);
            // Three strings followed by an unsigned id, in the same order JoinChannelByKey_9
            // passes them back to the engine.
            args = new Type[] { typeof(System.String), typeof(System.String), typeof(System.String), typeof(System.UInt32) };
            method = type.GetMethod("JoinChannelByKey", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, JoinChannelByKey_9);
            args = new Type[] { typeof(System.UInt32), typeof(System.Boolean) };
            method = type.GetMethod("MuteRemoteVideoStream", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MuteRemoteVideoStream_10);
            args = new Type[] { typeof(System.UInt32), typeof(System.Boolean) };
            method = type.GetMethod("MuteRemoteAudioStream", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MuteRemoteAudioStream_11);
            args = new Type[] { typeof(System.Boolean) };
            method = type.GetMethod("MuteLocalVideoStream", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MuteLocalVideoStream_12);
            args = new Type[] { typeof(System.Boolean) };
            method = type.GetMethod("MuteLocalAudioStream", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MuteLocalAudioStream_13);
            args = new Type[] { typeof(System.UInt32), typeof(System.Int32) };
            method = type.GetMethod("SetRemoteVideoStreamType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetRemoteVideoStreamType_14);
            args = new Type[] { };
            method = type.GetMethod("LeaveChannel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LeaveChannel_15);
            args = new Type[] { };
            method = type.GetMethod("DisableVideoObserver", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DisableVideoObserver_16);
            args = new Type[] { };
            method = type.GetMethod("Destroy", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Destroy_17);

            // Fields are looked up by name alone, with the same flags. Each one gets a getter and
            // a setter so script code can read or replace a callback delegate without reflection.
            field = type.GetField("OnJoinChannelSuccess", flag);
            app.RegisterCLRFieldGetter(field, get_OnJoinChannelSuccess_0);
            app.RegisterCLRFieldSetter(field, set_OnJoinChannelSuccess_0);
            field = type.GetField("OnUserJoined", flag);
            app.RegisterCLRFieldGetter(field, get_OnUserJoined_1);
            app.RegisterCLRFieldSetter(field, set_OnUserJoined_1);
            field = type.GetField("OnUserOffline", flag);
            app.RegisterCLRFieldGetter(field, get_OnUserOffline_2);
            app.RegisterCLRFieldSetter(field, set_OnUserOffline_2);
            field = type.GetField("OnUserMuted", flag);
            app.RegisterCLRFieldGetter(field, get_OnUserMuted_3);
            app.RegisterCLRFieldSetter(field, set_OnUserMuted_3);
            field = type.GetField("OnUserMuteVideo", flag);
            app.RegisterCLRFieldGetter(field, get_OnUserMuteVideo_4);
            app.RegisterCLRFieldSetter(field, set_OnUserMuteVideo_4);
            field = type.GetField("OnConnectionInterrupted", flag);
            app.RegisterCLRFieldGetter(field, get_OnConnectionInterrupted_5);
            app.RegisterCLRFieldSetter(field, set_OnConnectionInterrupted_5);
            field = type.GetField("OnConnectionLost", flag);
            app.RegisterCLRFieldGetter(field, get_OnConnectionLost_6);
            app.RegisterCLRFieldSetter(field, set_OnConnectionLost_6);
            field = type.GetField("OnReJoinChannelSuccess", flag);
            app.RegisterCLRFieldGetter(field, get_OnReJoinChannelSuccess_7);
            app.RegisterCLRFieldSetter(field, set_OnReJoinChannelSuccess_7);


        }


        /// <summary>
        /// Static call with one argument. The single consumed slot holds appId, and the result is
        /// written back into that slot.
        /// </summary>
        static StackObject* getEngine_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // __domain and __mStack are what StackObject.ToObject needs to turn a raw slot into a
            // managed value; __mStack is the list where slots holding reference values keep their
            // objects.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the value read from the slot to string before the cast.
            System.String @appId = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Calls the static factory directly, with no receiver involved.
            var result_of_this_method = agora_gaming_rtc.IRtcEngine.getEngine(@appId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static and parameterless. Nothing is consumed, so __ret equals esp and the version value
        /// lands in a new slot, growing the stack by one.
        /// </summary>
        static StackObject* GetSdkVersion_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = agora_gaming_rtc.IRtcEngine.GetSdkVersion();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static void call with no arguments. Nothing is read or written, so esp is returned
        /// unchanged and the stack height stays the same.
        /// </summary>
        static StackObject* Destroy_17(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            agora_gaming_rtc.IRtcEngine.Destroy();
            return __ret;
        }


        /// <summary>
        /// Field getter used by the interpreter. o holds the engine instance, and the current
        /// delegate, which may be null, is returned boxed as object.
        /// </summary>
        static object get_OnJoinChannelSuccess_0(ref object o)
        {
            return ((agora_gaming_rtc.IRtcEngine)o).OnJoinChannelSuccess;
        }
        /// <summary>
        /// The setter casts the incoming value to the field's exact delegate type. Assigning null
        /// clears the callback; an object of any other delegate type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        static void set_OnJoinChannelSuccess_0(ref object o, object v)
        {
            ((agora_gaming_rtc.IRtcEngine)o).OnJoinChannelSuccess = (agora_gaming_rtc.IRtcEngine.JoinChannelSuccessHandler)v;
        }
        /// <summary>
        /// Same getter and setter pattern for OnUserJoined, cast to UserJoinedHandler.
        /// </summary>
        static object get_OnUserJoined_1(ref object o)
        {
            return ((agora_gaming_rtc.IRtcEngine)o).OnUserJoined;
        }
        static void set_OnUserJoined_1(ref object o, object v)
        {
            ((agora_gaming_rtc.IRtcEngine)o).OnUserJoined = (agora_gaming_rtc.IRtcEngine.UserJoinedHandler)v;
        }
        static object get_OnUserOffline_2(ref object o)
        {
            return ((agora_gaming_rtc.IRtcEngine)o).OnUserOffline;
        }
        /// <summary>
        /// Setter for OnUserOffline; the incoming value must be a UserOfflineHandler.
        /// </summary>
        static void set_OnUserOffline_2(ref object o, object v)
        {
            ((agora_gaming_rtc.IRtcEngine)o).OnUserOffline = (agora_gaming_rtc.IRtcEngine.UserOfflineHandler)v;
        }
        static object get_OnUserMuted_3(ref object o)
        {
            return ((agora_gaming_rtc.IRtcEngine)o).OnUserMuted;
        }
        /// <summary>
        /// Setter for OnUserMuted; the incoming value must be a UserMutedHandler.
        /// </summary>
        static void set_OnUserMuted_3(ref object o, object v)
        {
            ((agora_gaming_rtc.IRtcEngine)o).OnUserMuted = (agora_gaming_rtc.IRtcEngine.UserMutedHandler)v;
        }
        static object get_OnUserMuteVideo_4(ref object o)
        {
            return ((agora_gaming_rtc.IRtcEngine)o).OnUserMuteVideo;
        }
        /// <summary>
        /// The delegate type here is OnUserMuteVideoHandler, spelled with the On prefix, unlike the
        /// other handler types. The cast must use that exact name.
        /// </summary>
        static void set_OnUserMuteVideo_4(ref object o, object v)
        {
            ((agora_gaming_rtc.IRtcEngine)o).OnUserMuteVideo = (agora_gaming_rtc.IRtcEngine.OnUserMuteVideoHandler)v;
        }
        static object get_OnConnectionInterrupted_5(ref object o)
        {
            return ((agora_gaming_rtc.IRtcEngine)o).OnConnectionInterrupted;
        }
        /// <summary>
        /// Setter for OnConnectionInterrupted; the incoming value must be a
        /// ConnectionInterruptedHandler.
        /// </summary>
        static void set_OnConnectionInterrupted_5(ref object o, object v)
        {
            ((agora_gaming_rtc.IRtcEngine)o).OnConnectionInterrupted = (agora_gaming_rtc.IRtcEngine.ConnectionInterruptedHandler)v;
        }
        static object get_OnConnectionLost_6(ref object o)
        {
            return ((agora_gaming_rtc.IRtcEngine)o).OnConnectionLost;
        }
        /// <summary>
        /// Setter for OnConnectionLost; the incoming value must be a ConnectionLostHandler.
        /// </summary>
        static void set_OnConnectionLost_6(ref object o, object v)
        {
            ((agora_gaming_rtc.IRtcEngine)o).OnConnectionLost = (agora_gaming_rtc.IRtcEngine.ConnectionLostHandler)v;
        }
        static object get_OnReJoinChannelSuccess_7(ref object o)
        {
            return ((agora_gaming_rtc.IRtcEngine)o).OnReJoinChannelSuccess;
        }
        /// <summary>
        /// Setter for OnReJoinChannelSuccess; the incoming value must be a
        /// ReJoinChannelSuccessHandler.
        /// </summary>
        static void set_OnReJoinChannelSuccess_7(ref object o, object v)
        {
            ((agora_gaming_rtc.IRtcEngine)o).OnReJoinChannelSuccess = (agora_gaming_rtc.IRtcEngine.ReJoinChannelSuccessHandler)v;
        }

        static StackObject* SetVideoProfile_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Instance call with two arguments takes three slots, with the receiver deepest. For
            // example, with esp at slot 10, swapWidthAndHeight is read from slot 9, profile from
            // slot 8 and the engine from slot 7. The result is then written to slot 7, leaving the
            // stack two slots shorter.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments are read last-first, because the final parameter was pushed last and sits
            // on top.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @swapWidthAndHeight = (System.Boolean)typeof(System.Boolean).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed as soon as its value is copied into a local. After that, only the
            // locals are used.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @profile = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The receiver is read last because it lies below all the arguments.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The locals are passed back in declared order, whatever order they were read in.
            var result_of_this_method = instance_of_this_method.SetVideoProfile(@profile, @swapWidthAndHeight);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* SetChannelProfile_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument plus the receiver makes two slots. The profile is read from esp-1 and
            // the engine from esp-2, where the result then goes.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the stored slot value to CHANNEL_PROFILE before the cast.
            agora_gaming_rtc.CHANNEL_PROFILE @profile = (agora_gaming_rtc.CHANNEL_PROFILE)typeof(agora_gaming_rtc.CHANNEL_PROFILE).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SetChannelProfile(@profile);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* SetClientRole_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same two-slot layout as SetChannelProfile_2: the role is on top and the receiver is
            // below it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            agora_gaming_rtc.CLIENT_ROLE @role = (agora_gaming_rtc.CLIENT_ROLE)typeof(agora_gaming_rtc.CLIENT_ROLE).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SetClientRole(@role);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* SetLogFilter_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots: the LOG_FILTER value is on top and the receiver is below it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            agora_gaming_rtc.LOG_FILTER @filter = (agora_gaming_rtc.LOG_FILTER)typeof(agora_gaming_rtc.LOG_FILTER).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SetLogFilter(@filter);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* SetLogFile_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots: the file path string is on top and the receiver is below it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @filePath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SetLogFile(@filePath);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* EnableVideo_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Receiver-only call. __ret and the receiver slot are both esp-1, so the result simply
            // replaces the engine reference.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.EnableVideo();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* EnableVideoObserver_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same receiver-only layout as EnableVideo_7.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.EnableVideoObserver();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* JoinChannelByKey_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Four arguments plus the receiver make five slots. With esp at slot 20, uid is read
            // from 19, info from 18, channelName from 17, channelKey from 16 and the engine from
            // 15. The result then goes to slot 15, so the stack ends four slots shorter.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            // uid, the last declared parameter, is on top.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.UInt32 @uid = (System.UInt32)typeof(System.UInt32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @info = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.String @channelName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.String @channelKey = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The receiver is five slots down, below all four arguments.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The locals are put back into declared order, channelKey, channelName, info, uid, to
            // match the signature registered in Register.
            var result_of_this_method = instance_of_this_method.JoinChannelByKey(@channelKey, @channelName, @info, @uid);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* MuteRemoteVideoStream_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots: the mute flag on top, the uid beneath it, and the receiver deepest. The
            // result replaces the receiver.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @mute = (System.Boolean)typeof(System.Boolean).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.UInt32 @uid = (System.UInt32)typeof(System.UInt32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MuteRemoteVideoStream(@uid, @mute);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* MuteRemoteAudioStream_11(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Identical slot layout to MuteRemoteVideoStream_10; only the engine method called
            // differs.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @mute = (System.Boolean)typeof(System.Boolean).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.UInt32 @uid = (System.UInt32)typeof(System.UInt32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MuteRemoteAudioStream(@uid, @mute);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* MuteLocalVideoStream_12(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots: the mute flag on top and the receiver below it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @mute = (System.Boolean)typeof(System.Boolean).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MuteLocalVideoStream(@mute);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* MuteLocalAudioStream_13(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same two-slot layout as MuteLocalVideoStream_12.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @mute = (System.Boolean)typeof(System.Boolean).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MuteLocalAudioStream(@mute);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* SetRemoteVideoStreamType_14(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots. streamType is read first from the top, then uid, then the receiver.
            // They are passed back to the engine as uid, streamType.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @streamType = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.UInt32 @uid = (System.UInt32)typeof(System.UInt32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SetRemoteVideoStreamType(@uid, @streamType);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* LeaveChannel_15(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Receiver-only call; the result replaces the engine reference at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.LeaveChannel();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* DisableVideoObserver_16(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same receiver-only layout as LeaveChannel_15.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            agora_gaming_rtc.IRtcEngine instance_of_this_method = (agora_gaming_rtc.IRtcEngine)typeof(agora_gaming_rtc.IRtcEngine).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DisableVideoObserver();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}

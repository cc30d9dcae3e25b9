/*
 * Lets interpreted script code read the ErrorCode, RequestId and HostId properties of the
 * host-side ServiceException type without going through reflection. Register looks up the three
 * parameterless getters and tells the domain to send each call to a matching static handler. Every
 * handler works the same way. It takes the exception instance from the top interpreter slot and
 * frees that slot. Then it reads the property natively and writes the value back into that same
 * slot, so the stack height is unchanged after the call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Register must be called on the domain before script code uses these getters, because the
    /// redirections only take effect once registered.
    /// </summary>
    unsafe class Aliyun_OSS_Common_ServiceException_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Combining Public, NonPublic, Instance and Static lets GetMethod match the getter
            // whatever its visibility or binding.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::Aliyun.OSS.Common.ServiceException);
            // An empty type array selects the parameterless overload, which is the shape a
            // property getter has.
            args = new Type[]{};
            method = type.GetMethod("get_ErrorCode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ErrorCode_0);
            args = new Type[]{};
            method = type.GetMethod("get_RequestId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RequestId_1);
            args = new Type[]{};
            method = type.GetMethod("get_HostId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_HostId_2);
        }


        static StackObject* get_ErrorCode_0(ILIntepreter __intp, StackObject* __esp,IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The call consumes exactly one slot, the receiver. With esp pointing one past the
            // top, esp-1 is therefore both the receiver slot and the place the result goes.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Aliyun.OSS.Common.ServiceException instance_of_this_method = (global::Aliyun.OSS.Common.ServiceException)typeof(global::Aliyun.OSS.Common.ServiceException).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released only after its object has been copied out, and before the
            // result is written over it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ErrorCode;

            // PushObject stores the value at __ret and returns the new top-of-stack that the
            // interpreter continues from.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same one-slot-in, one-slot-out layout as get_ErrorCode_0, reading RequestId instead.
        /// </summary>
        static StackObject* get_RequestId_1(ILIntepreter __intp, StackObject* __esp,IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Aliyun.OSS.Common.ServiceException instance_of_this_method = (global::Aliyun.OSS.Common.ServiceException)typeof(global::Aliyun.OSS.Common.ServiceException).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RequestId;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same layout again, reading HostId.
        /// </summary>
        static StackObject* get_HostId_2(ILIntepreter __intp, StackObject* __esp,IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Aliyun.OSS.Common.ServiceException instance_of_this_method = (global::Aliyun.OSS.Common.ServiceException)typeof(global::Aliyun.OSS.Common.ServiceException).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.HostId;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
